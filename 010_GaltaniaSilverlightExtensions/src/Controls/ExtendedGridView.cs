/*
 * Extends the Telerik RadGridView with a column context-menu behavior, sorting of groups by
 * aggregate value, optional hiding of grouped columns and optional removal of aggregates from
 * hidden columns. The constructor and the dependency-property callbacks attach or detach
 * collection handlers. The Grouping handler swaps user-placed column groups for
 * SortingGroupDescriptor instances, which are told to refresh when sort descriptors or columns
 * change. With SynchronizeAggregateVisibility on, each column's aggregate functions are kept in a
 * dictionary, removed while the column is hidden, and restored when it is shown again, with any
 * missing results computed then. Visibility changes to several columns at once from the menu are
 * batched by a deferred-refresh lock, taken on 'changing' and released on 'changed'.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows;
using Galtania.Silverlight.Extensions.Behaviors;
using Microsoft.Xaml.Behaviors;
using Galtania.Silverlight.Extensions.Printing;
using Galtania.Silverlight.Extensions.Structures;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Controls.GridView.Selection;
using Telerik.Windows.Data;

namespace Galtania.Silverlight.Extensions.Controls
{
    public class ExtendedGridView : RadGridView, IPrintable
    {
        /// <summary>
        /// One behavior instance per grid; it supplies the column menu, raises the visibility
        /// events relayed below and carries out Print.
        /// </summary>
        private readonly GridViewContextMenuBehavior _ContextMenuBehavior = new GridViewContextMenuBehavior();

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            var behaviors = Interaction.GetBehaviors(this);
            // The template can be applied more than once; checking the attached behaviors keeps
            // the handlers from being subscribed twice and the behavior from being added twice.
            if (behaviors.Contains(_ContextMenuBehavior)) return;

            _ContextMenuBehavior.ColumnVisibilityChanged += contextMenuBehavior_ColumnVisibilityChanged;
            _ContextMenuBehavior.MultipleColumnVisibilityChanging += contextMenuBehavior_MultipleColumnVisibilityChanging;
            _ContextMenuBehavior.MultipleColumnVisibilityChanged += contextMenuBehavior_MultipleColumnVisibilityChanged;

            behaviors.Add(_ContextMenuBehavior);
        }

        private void contextMenuBehavior_ColumnVisibilityChanged(object sender, GridViewColumnEventArgs e)
        {
            OnColumnVisibilityChanged(e);
        }

        private void contextMenuBehavior_MultipleColumnVisibilityChanging(object sender, EventArgs e)
        {
            OnMultipleColumnVisibilityChanging();
        }

        private void contextMenuBehavior_MultipleColumnVisibilityChanged(object sender, EventArgs e)
        {
            OnMultipleColumnVisibilityChanged();
        }

        public bool IsColumnMenuVisible
        {
            // Stored as an attached property defined by the behavior type rather than as a field
            // on this grid.
            get { return GridViewContextMenuBehavior.GetIsColumnMenuVisible(this); }
            set { GridViewContextMenuBehavior.SetIsColumnMenuVisible(this, value); }
        }

        private void OnColumnVisibilityChanged(GridViewColumnEventArgs e)
        {
            // When synchronization is on, the column's stored aggregate functions are restored or
            // removed before listeners hear of the change.
            if (SynchronizeAggregateVisibility)
            {
                UpdateAggregateFunctions(e.Column);
            }

            ColumnVisibilityChanged.RaiseEvent(this, e);
        }

        public event EventHandler<GridViewColumnEventArgs> ColumnVisibilityChanged;

        /// <summary>
        /// Held only between the behavior's MultipleColumnVisibilityChanging and
        /// MultipleColumnVisibilityChanged events, which must arrive in that order because the
        /// second disposes the lock taken by the first.
        /// </summary>
        private IDisposable _RefreshLock;

        private void OnMultipleColumnVisibilityChanging()
        {
            // DeferRefresh suspends the grid's refresh, so several columns toggled together cause
            // one refresh instead of one per column.
            _RefreshLock = DeferRefresh();
        }

        private void OnMultipleColumnVisibilityChanged()
        {
            // Dispose of the lock object to perform refresh action.
            _RefreshLock.Dispose();
            _RefreshLock = null;
        }

        public ExtendedGridView()
        {
            DragElementAction = DragAction.None;

            // UseSortingGroupDescriptor defaults to true, so the grouping and sort handlers start
            // attached; its callback runs only when the value changes and then detaches or
            // reattaches them.
            DistinctValuesLoading += gv_DistinctValuesLoading;
            // Attached regardless of settings; the handler itself does nothing while
            // SynchronizeAggregateVisibility is false.
            Columns.CollectionChanged += Columns_CollectionChanged;
            Grouping += ExtendedGridView_Grouping;
            SortDescriptors.CollectionChanged += SortDescriptors_CollectionChanged;

            GroupRenderMode = GroupRenderMode.Flat;
        }

        private void SortDescriptors_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Posted through the dispatcher so every sorting group recomputes its sort function
            // after the current sort change has finished and the descriptor list is updated.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                GroupDescriptors.OfType<SortingGroupDescriptor>().Foreach(group => group.UpdateSortFunction());
            }));
        }

        private void ExtendedGridView_Grouping(object sender, GridViewGroupingEventArgs e)
        {
            // Only placement of an ordinary group is handled; a SortingGroupDescriptor is let
            // through, so it is never wrapped again.
            if (e.Action == GroupingEventAction.Place && !(e.GroupDescriptor is SortingGroupDescriptor))
            {
                var originalDescriptor = e.GroupDescriptor as ColumnGroupDescriptor;

                if (originalDescriptor != null)
                {
                    // A column already grouped through a SortingGroupDescriptor is not grouped a
                    // second time; the placement is cancelled.
                    if (GroupDescriptors.OfType<SortingGroupDescriptor>().Any(item => item.Column == originalDescriptor.Column))
                    { 
                        e.Cancel = true;
                        return;
                    }

                    // For bound columns the original placement is cancelled and a
                    // SortingGroupDescriptor, copying its direction and header, is inserted at the
                    // target index; unbound columns keep the ordinary descriptor.
                    if (originalDescriptor.Column is GridViewBoundColumnBase)
                    {
                        e.Cancel = true;
                        var group = new SortingGroupDescriptor(this, originalDescriptor);
                        GroupDescriptors.Insert(e.Index.Value, group);
                    }
                }
            }
        }

        public IEnumerable<AggregateFunction> AllAggregateFunctions
        {
            get
            {
                // With synchronization on, the dictionary holds every recorded function, including
                // those removed from hidden columns; otherwise only the functions currently on the
                // columns are returned.
                if (SynchronizeAggregateVisibility)
                {
                    return _AggregateFunctionsByColumn.SelectMany(entry => entry.Value);
                }

                return Columns.Cast<GridViewColumn>().SelectMany(column => column.AggregateFunctions);
            }
        }

        public static readonly DependencyProperty SynchronizeAggregateVisibilityProperty =
            DependencyProperty.Register("SynchronizeAggregateVisibility", typeof(bool), typeof(ExtendedGridView),
                                        new PropertyMetadata(false, OnSynchronizeAggregateVisibilityChanged));

        public bool SynchronizeAggregateVisibility
        {
            get { return (bool)GetValue(SynchronizeAggregateVisibilityProperty); }
            set { SetValue(SynchronizeAggregateVisibilityProperty, value); }
        }

        private static void OnSynchronizeAggregateVisibilityChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            ((ExtendedGridView)o).OnSynchronizeAggregateVisibilityChanged();
        }

        private void OnSynchronizeAggregateVisibilityChanged()
        {
            // Turning it on records each column's functions and removes them from hidden columns;
            // turning it off clears the records.
            if (SynchronizeAggregateVisibility)
            {
                RemoveInvisibleAggregateFunctions(Columns);

                Columns.CollectionChanged += Columns_CollectionChanged;
            }
            else
            {
                Columns.CollectionChanged -= Columns_CollectionChanged;

                _AggregateFunctionsByColumn.Clear();
            }
        }

        public static readonly DependencyProperty UseSortingGroupDescriptorProperty =
            DependencyProperty.Register("UseSortingGroupDescriptor", typeof(bool), typeof(ExtendedGridView),
                                        new PropertyMetadata(true, OnUseSortingGroupDescriptorChanged));

        public bool UseSortingGroupDescriptor
        {
            get { return (bool)GetValue(UseSortingGroupDescriptorProperty); }
            set { SetValue(UseSortingGroupDescriptorProperty, value); }
        }

        private static void OnUseSortingGroupDescriptorChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            ((ExtendedGridView)o).OnUseSortingGroupDescriptorChanged();
        }

        private void OnUseSortingGroupDescriptorChanged()
        {
            // Attaches or detaches the two handlers that create and refresh
            // SortingGroupDescriptors; existing groups are left as they are.
            if (UseSortingGroupDescriptor)
            {
                Grouping += ExtendedGridView_Grouping;
                SortDescriptors.CollectionChanged += SortDescriptors_CollectionChanged;

                return;
            }

            Grouping -= ExtendedGridView_Grouping;
            SortDescriptors.CollectionChanged -= SortDescriptors_CollectionChanged;
        }

        /// <summary>
        /// True only while UpdateAggregateFunctions is adding or removing a column's aggregate
        /// functions, so observers can tell those changes apart from others.
        /// </summary>
        public bool IsUpdatingAggregateValues { get; private set; }

        /// <summary>
        /// Maps each column to a snapshot of its aggregate functions, taken the first time the
        /// column is seen with at least one function; this snapshot is what is restored when a
        /// hidden column is shown.
        /// </summary>
        private readonly Dictionary<GridViewColumn, AggregateFunction[]> _AggregateFunctionsByColumn =
            new Dictionary<GridViewColumn, AggregateFunction[]>();

        private void Columns_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (SynchronizeAggregateVisibility)
            {
                // A Reset carries no item lists, so the whole map is rebuilt from the current
                // columns.
                if (e.Action == NotifyCollectionChangedAction.Reset)
                {
                    _AggregateFunctionsByColumn.Clear();
                    RemoveInvisibleAggregateFunctions(Columns);
                }
                else
                {
                    if (e.OldItems != null)
                    {
                        foreach (GridViewColumn column in e.OldItems)
                        {
                            _AggregateFunctionsByColumn.Remove(column);
                        }
                        // Sorting groups copy every column's aggregate functions, so they are
                        // refreshed once the removed columns are gone.
                        GroupDescriptors.OfType<SortingGroupDescriptor>().Foreach(groupDescriptor => groupDescriptor.UpdateAggregateFunctions());
                    }

                    if (e.NewItems != null)
                    {
                        RemoveInvisibleAggregateFunctions(e.NewItems.Cast<GridViewColumn>());
                    }
                }
            }
        }

        private void gv_DistinctValuesLoading(object sender, GridViewDistinctValuesLoadingEventArgs e)
        {
            // With no items but active filters, distinct values cannot come from the data, so the
            // values stored in that column's existing filter are offered; if the column has no
            // filter, ItemsSource is left unset.
            if (!HasItems && FilterDescriptors.Count > 0)
            {
                IColumnFilterDescriptor filter = FilterDescriptors.OfType<IColumnFilterDescriptor>().FirstOrDefault(item => item.Column == e.Column);
                if (filter != null)
                {
                    e.ItemsSource = filter.DistinctFilter.DistinctValues;
                }
            }
            else
            {
                e.ItemsSource = GetDistinctValues(e.Column);
            }
        }

        private void UpdateAggregateFunctions(GridViewColumn column)
        {
            AggregateFunction[] aggregateFunctions;

            // Only columns recorded in the map are handled, so nothing happens while
            // synchronization is off or for columns that never had functions.
            if (_AggregateFunctionsByColumn.TryGetValue(column, out aggregateFunctions))
            {
                IsUpdatingAggregateValues = true;

                if (column.IsVisible)
                {
                    column.AggregateFunctions.AddRange(aggregateFunctions);

                    // The results may lack entries for functions that were absent while the column
                    // was hidden; a null result under the function name marks one still to
                    // compute. For example, if a hidden column with Sum and Count is shown again
                    // and only Count has a result, only Sum is computed.
                    AggregateFunction[] missingAggregateFunctions = aggregateFunctions
                        .Where(function => AggregateResults[function.FunctionName] == null)
                        .ToArray();
                    if (missingAggregateFunctions.Length != 0)
                    {
                        // The item type is known only at run time, so the generic method is closed
                        // over column.ItemType through reflection; GetMethod finds it by name only
                        // because it is public.
                        var method = typeof(ExtendedGridView).GetMethod("AddCalculatedAggregates");
                        MethodInfo generic = method.MakeGenericMethod(column.ItemType);
                        generic.Invoke(this, new object[] { missingAggregateFunctions });
                    }
                }
                else
                {
                    column.AggregateFunctions.RemoveAll();
                }

                IsUpdatingAggregateValues = false;
            }
        }

        /// <summary>
        /// Evaluates the functions over the grid's current items as an IQueryable of T and appends
        /// the results; every item must be castable to T.
        /// </summary>
        public void AddCalculatedAggregates<T>(AggregateFunction[] functions)
        {
            CalculateAggregates(AggregateResults, functions, Items.Cast<T>());
        }

        private static void CalculateAggregates<T>(AggregateResultCollection aggregateResults, IEnumerable<AggregateFunction> functions, IEnumerable<T> items)
        {
            aggregateResults.AddRange(((IQueryable<T>)items.AsQueryable()).Aggregate(functions));
        }

        private void RemoveInvisibleAggregateFunctions(IEnumerable<GridViewColumn> columns)
        {
            // Records a column at most once, and only if it has functions. Hidden columns then
            // lose their functions, while for a visible column the sorting groups copy the
            // aggregates again.
            foreach (GridViewColumn column in columns)
            {
                if (!_AggregateFunctionsByColumn.ContainsKey(column) && column.AggregateFunctions.Count > 0)
                {
                    _AggregateFunctionsByColumn.Add(column, column.AggregateFunctions.ToArray());

                    if (!column.IsVisible)
                    {
                        column.AggregateFunctions.RemoveAll();
                    }
                    else
                    {
                        GroupDescriptors.OfType<SortingGroupDescriptor>().Foreach(groupDescriptor => groupDescriptor.UpdateAggregateFunctions());
                    }
                }
            }
        }

        public void Print()
        {
            // Printing is delegated to the context-menu behavior.
            _ContextMenuBehavior.Print();
        }

        public static readonly DependencyProperty HideGroupedColumnsProperty =
            DependencyProperty.Register("HideGroupedColumns", typeof(bool), typeof(ExtendedGridView),
                                        new PropertyMetadata(false, OnHideGroupedColumnsChanged));

        public bool HideGroupedColumns
        {
            get { return (bool)GetValue(HideGroupedColumnsProperty); }
            set { SetValue(HideGroupedColumnsProperty, value); }
        }

        private static void OnHideGroupedColumnsChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            ((ExtendedGridView)o).OnHideGroupedColumnsChanged((bool)e.OldValue, (bool)e.NewValue);
        }

        private void OnHideGroupedColumnsChanged(bool oldValue, bool newValue)
        {
            // Visibility is applied to the current groups first; the handler is then attached when
            // the flag is enabled, or detached only if it had been attached before.
            UpdateGroupedColumnVisibility();

            if (newValue)
            {
                GroupDescriptors.CollectionChanged += GroupDescriptors_CollectionChanged;
            }
            else
            {
                if (oldValue)
                {
                    GroupDescriptors.CollectionChanged -= GroupDescriptors_CollectionChanged;
                }
            }
        }

        private void GroupDescriptors_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Columns whose group was removed are shown again before visibility is reapplied to
            // the remaining grouped columns.
            if (e.OldItems != null)
            {
                e.OldItems.Cast<IGroupDescriptor>().Select(item => GetColumn(item)).Where(item => item != null).Foreach(item => item.IsVisible = true);
            }
            UpdateGroupedColumnVisibility();
        }

        private void UpdateGroupedColumnVisibility()
        {
            // Sets every grouped column to the inverse of HideGroupedColumns, so switching the
            // flag off shows them all again.
            GroupDescriptors.Select(item => GetColumn(item)).Where(item => item != null).Foreach(item => item.IsVisible = !HideGroupedColumns);
        }

        /// <summary>
        /// Returns the column behind either descriptor type and null for any other type, which the
        /// callers filter out.
        /// </summary>
        private static GridViewColumn GetColumn(IGroupDescriptor groupDescriptor)
        {
            if (groupDescriptor is ColumnGroupDescriptor)
            {
                return ((ColumnGroupDescriptor)groupDescriptor).Column;
            }
            if (groupDescriptor is SortingGroupDescriptor)
            {
                return ((SortingGroupDescriptor)groupDescriptor).Column;
            }
            return null;
        }
    }
}
