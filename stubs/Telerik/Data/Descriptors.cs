// Stand-in for Telerik UI for WPF, written from this project's callers (not from the maker's code):
// sort, group and filter descriptors. The grid sorts its items by the sort descriptors; group and
// filter descriptors keep their values only, as the stand-in has no grouping or filtering engine.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq.Expressions;
using Telerik.Windows.Controls;

namespace Telerik.Windows.Data
{
    public interface ISortDescriptor
    {
        ListSortDirection SortDirection { get; set; }
    }

    public class SortDescriptor : ISortDescriptor
    {
        public string Member { get; set; }

        public ListSortDirection SortDirection { get; set; }
    }

    public class SortDescriptorCollection : ObservableCollection<ISortDescriptor>
    {
    }

    public interface IGroupDescriptor : INotifyPropertyChanged
    {
        ListSortDirection? SortDirection { get; set; }
    }

    public class GroupDescriptor : IGroupDescriptor
    {
        private ListSortDirection? _SortDirection;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Member { get; set; }

        public System.Type MemberType { get; set; }

        public object DisplayContent { get; set; }

        public AggregateFunctionCollection AggregateFunctions { get; } = new AggregateFunctionCollection();

        public ListSortDirection? SortDirection
        {
            get { return _SortDirection; }
            set
            {
                if (_SortDirection == value)
                    return;
                _SortDirection = value;
                OnPropertyChanged(nameof(SortDirection));
            }
        }

        /// <summary>The groups are ordered by their key.</summary>
        public virtual Expression CreateGroupSortExpression(Expression groupingExpression)
        {
            return Expression.Property(groupingExpression, "Key");
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public interface IGroup
    {
    }

    /// <summary>A group of the grid's items; the stand-in has no grouping engine, so the grid makes none.</summary>
    public class QueryableCollectionViewGroup : IGroup
    {
        public object Key { get; }

        public IList Items { get; }

        /// <summary>
        /// Subgroups is never set here, so HasSubgroups is always false; in Telerik it is true for
        /// a group that holds nested groups.
        /// </summary>
        public bool HasSubgroups => Subgroups?.Count > 0;

        public ReadOnlyCollection<IGroup> Subgroups { get; }

        public AggregateResultCollection AggregateResults { get; } = new AggregateResultCollection();
    }

    /// <summary>
    /// Only the six comparison operators; Telerik's FilterOperator also has text and null operators
    /// such as Contains, StartsWith and IsNull.
    /// </summary>
    public enum FilterOperator
    {
        IsEqualTo,
        IsNotEqualTo,
        IsLessThan,
        IsLessThanOrEqualTo,
        IsGreaterThan,
        IsGreaterThanOrEqualTo,
    }

    public interface IFilterDescriptor
    {
    }

    public interface IColumnFilterDescriptor : IFilterDescriptor
    {
        bool IsActive { get; }

        GridViewColumn Column { get; }

        IDistinctValuesFilterDescriptor DistinctFilter { get; }

        IFieldFilterDescriptor FieldFilter { get; }
    }

    public interface IDistinctValuesFilterDescriptor
    {
        IEnumerable DistinctValues { get; }

        void AddDistinctValue(object value);
    }

    /// <summary>
    /// Only the first operator/value pair; Telerik's field filter also has a Filter2 and a
    /// LogicalOperator that joins the two.
    /// </summary>
    public interface IFieldFilterDescriptor
    {
        OperatorValueFilterDescriptorBase Filter1 { get; }
    }

    public class OperatorValueFilterDescriptorBase
    {
        public FilterOperator Operator { get; set; }

        public object Value { get; set; }
    }

    /// <summary>The filter a column keeps: the chosen distinct values and one operator/value pair.</summary>
    internal sealed class ColumnFilterDescriptor : IColumnFilterDescriptor, IDistinctValuesFilterDescriptor, IFieldFilterDescriptor
    {
        private readonly List<object> _DistinctValues = new List<object>();

        public ColumnFilterDescriptor(GridViewColumn column)
        {
            Column = column;
        }

        public GridViewColumn Column { get; }

        public bool IsActive => _DistinctValues.Count > 0 || Filter1.Value != null;

        public IDistinctValuesFilterDescriptor DistinctFilter => this;

        public IFieldFilterDescriptor FieldFilter => this;

        public IEnumerable DistinctValues => _DistinctValues;

        public OperatorValueFilterDescriptorBase Filter1 { get; } = new OperatorValueFilterDescriptorBase();

        public void AddDistinctValue(object value)
        {
            if (!_DistinctValues.Contains(value))
                _DistinctValues.Add(value);
        }

        public void Clear()
        {
            _DistinctValues.Clear();
            Filter1.Operator = FilterOperator.IsEqualTo;
            Filter1.Value = null;
        }
    }
}
