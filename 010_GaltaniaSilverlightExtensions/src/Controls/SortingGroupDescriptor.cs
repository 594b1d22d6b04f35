/*
 * A group descriptor for a bound grid column that can order groups by an aggregate value instead
 * of by group key. It takes its grouping member from the column's GroupMemberPath or data member,
 * copies all aggregate functions of the grid's columns, and follows the grid's sort descriptors to
 * pick the aggregate used for ordering. ExtendedGridView calls UpdateSortFunction and
 * UpdateAggregateFunctions when sorting or columns change, and CreateGroupSortExpression then uses
 * the chosen function.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace Galtania.Silverlight.Extensions.Controls
{
    public class SortingGroupDescriptor : GroupDescriptor
    {
        private AggregateFunction _SortAggregateFunction;

        private readonly GridViewBoundColumnBase _Column;

        private readonly GridViewDataControl _DataControl;

        public SortingGroupDescriptor(GridViewBoundColumnBase column)
        {
            if (column == null)
            {
                throw new ArgumentNullException("column", "The parameter must not be null.");
            }
            _Column = column;
            if (_Column.GroupMemberPath != null)
            {
                Member = _Column.GroupMemberPath;
            }
            else
            {
                Member = _Column.GetDataMemberName();
                MemberType = _Column.DataType;
            }

            DisplayContent = _Column.Header;
            // The grid comes from column.DataControl, so the column must already belong to a grid
            // before the update calls below read its columns and sort descriptors.
            _DataControl = column.DataControl;

            UpdateAggregateFunctions();
            UpdateSortFunction();
        }

        /// <summary>
        /// Replaces a column group placed by the user, keeping its sort direction and header; the
        /// column must be a GridViewBoundColumnBase or the cast throws.
        /// </summary>
        public SortingGroupDescriptor(GridViewDataControl dataControl, ColumnGroupDescriptor originialDescriptor)
        {
            _Column = (GridViewBoundColumnBase)originialDescriptor.Column;
            if (_Column.GroupMemberPath != null)
            {
                Member = _Column.GroupMemberPath;
            }
            else
            {
                Member = _Column.GetDataMemberName();
                MemberType = _Column.DataType;
            }

            _DataControl = dataControl;
            SortDirection = originialDescriptor.SortDirection;
            DisplayContent = originialDescriptor.DisplayContent;

            UpdateAggregateFunctions();
            UpdateSortFunction();
        }

        public GridViewBoundColumnBase Column
        {
            get { return _Column; }
        }

        public void UpdateSortFunction()
        {
            SortDescriptorCollection columns = _DataControl.SortDescriptors;
            if (columns.Count > 0)
            {
                // Uses the column of the first ColumnSortDescriptor, and adopts its aggregate only
                // if that column has exactly one function; for example, sorting by an Amount
                // column with a single Sum makes groups order by their Sum.
                var column = columns.OfType<ColumnSortDescriptor>().Select(descriptor => descriptor.Column).FirstOrDefault();
                if (column != null && column.AggregateFunctions.Count == 1)
                {
                    _SortAggregateFunction = column.AggregateFunctions[0];
                    // The direction is copied from the first sort descriptor; if it is already
                    // equal, a SortDirection change is still raised so the new sort function is
                    // announced.
                    if (SortDirection != columns[0].SortDirection)
                    {
                        SortDirection = columns[0].SortDirection;
                    }
                    else
                    {
                        OnPropertyChanged("SortDirection");
                    }
                }
                else
                {
                    // Clearing the function also raises a SortDirection change, so the return to
                    // ordering by group key is announced.
                    if (_SortAggregateFunction != null)
                    {
                        _SortAggregateFunction = null;
                        OnPropertyChanged("SortDirection");
                    }
                }
            }
            else
            {
                if (_SortAggregateFunction != null)
                {
                    _SortAggregateFunction = null;
                    OnPropertyChanged("SortDirection");
                }
            }
        }

        public void UpdateAggregateFunctions()
        {
            // Notifications are suspended so that clearing and refilling is not reported item by
            // item.
            AggregateFunctions.SuspendNotifications();
            AggregateFunctions.Clear();
            AggregateFunctions.AddRange(_DataControl.Columns.SelectMany(c => c.AggregateFunctions));
            AggregateFunctions.ResumeNotifications();
        }

        public override Expression CreateGroupSortExpression(Expression groupingExpression)
        {
            // Without a chosen function, or with no direction, groups sort by key as in the base
            // descriptor.
            if (_SortAggregateFunction == null || !SortDirection.HasValue)
            {
                return base.CreateGroupSortExpression(groupingExpression);
            }

            return _SortAggregateFunction.CreateAggregateExpression(groupingExpression);
        }
    }
}
