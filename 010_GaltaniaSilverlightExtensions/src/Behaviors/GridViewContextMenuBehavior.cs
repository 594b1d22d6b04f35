/*
 * Attaches a Telerik RadContextMenu to a GridViewDataControl and fills it with commands to select,
 * copy, filter, hide or show columns, export, print and pass PZN values on to A3000Automation.
 * OnAttached builds the fixed part of the menu once, and OnColumnsChanged re-places the export and
 * A3000 entries whenever the column set changes. contextMenu_Opening runs before every showing: it
 * adjusts selection, visibility and executability, and rebuilds the column submenu after
 * columns_CollectionChanged has emptied it. Copying, clipboard hand-over and P6 export read cell
 * text by rendering a detached cell per item through GetCellElement, and GetCSVForRows turns rows
 * or grouped views into separator-delimited text. Items supplied by IContextMenuProvider instances
 * on the grid or the clicked column are added per opening and removed again on the next one.
 */
using Microsoft.Win32;
using Galtania.Framework.Extensions;
using Galtania.Framework.Silverlight.Extensions.Helpers;
using Galtania.Framework.Windows.IO;
using Galtania.Framework.Windows.MVVM.UI.BaseClasses;
using Galtania.Framework.Windows.MVVM.UI.Extensions;
using Galtania.Framework.WPFNetCore.Extensions.Commands;
using Galtania.Framework.WPFNetCore.Extensions.Helpers;
using Galtania.Silverlight.Extensions.Assets;
using Galtania.Silverlight.Extensions.Controls;
using Galtania.Silverlight.Extensions.ControlHelpers;
using Galtania.Silverlight.Extensions.Converters;
using Galtania.Silverlight.Extensions.Helpers;
using Galtania.Silverlight.Extensions.Printing;
using Galtania.Silverlight.Extensions.TypeExtensions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using Action = System.Action;
using Clipboard = System.Windows.Clipboard;

namespace Galtania.Silverlight.Extensions.Behaviors
{
    /// <summary>
    /// Holds one RadContextMenu for the attached grid; every command and fixed menu item is an
    /// instance field, created in the constructor and wired into the menu in OnAttached.
    /// </summary>
    public sealed class GridViewContextMenuBehavior : Microsoft.Xaml.Behaviors.Behavior<GridViewDataControl>
    {
        #region Enumerations
        /// <summary>
        /// Chooses what CopyDataToClipBoard puts on the clipboard: the current cell's text, the
        /// selected rows in view order without group rows, or all rows with the view's grouping
        /// reproduced.
        /// </summary>
        private enum ExportMode
        {
            SelectedCell,
            SelectedRows,
            All
        }
        #endregion

        #region Variables
        /// <summary>
        /// Menu items contributed by IContextMenuProvider instances during the last opening, plus
        /// any separator added between grid and column contributions; each opening removes all of
        /// them from their parents before asking the providers again, so contributions do not pile
        /// up.
        /// </summary>
        private readonly List<RadMenuItem> _AddedAdditionalColumnItems = new List<RadMenuItem>();
        /// <summary>
        /// Created in OnAttached and registered on the grid through RadContextMenu.SetContextMenu;
        /// OnColumnsChanged and contextMenu_Opening edit its Items in place.
        /// </summary>
        private RadContextMenu _ContextMenu;

        /// <summary>
        /// Each command carries its menu text, and contextMenu_Opening sets its Visibility and
        /// IsExecutable before the menu shows.
        /// </summary>
        private readonly GridMenuRelayCommand _SelectAllCommand;
        private readonly GridMenuRelayCommand _CopyCellCommand;
        private readonly GridMenuRelayCommand _CopyRowsCommand;
        private readonly GridMenuRelayCommand _ExportCommand;
        private readonly GridMenuRelayCommand _ExportP6Command;
        private readonly GridMenuRelayCommand _FilterGreaterCommand;
        private readonly GridMenuRelayCommand _FilterGreaterOrEqualCommand;
        private readonly GridMenuRelayCommand _FilterValueCommand;
        private readonly GridMenuRelayCommand _FilterNotValueCommand;
        private readonly GridMenuRelayCommand _FilterLessOrEqualCommand;
        private readonly GridMenuRelayCommand _FilterLessCommand;
        private readonly GridMenuRelayCommand _RemoveFilterCommand;
        private readonly GridMenuRelayCommand _RemoveAllFiltersCommand;
        private readonly GridMenuRelayCommand _OpenAllRowsInExcelCommand;
        private readonly GridMenuRelayCommand _OpenSelectedRowsInExcelCommand;
        private readonly GridMenuRelayCommand _CreateColumnCommand;
        private readonly GridMenuRelayCommand _HideColumnCommand;
        private readonly GridMenuRelayCommand _PrintCommand;
        private readonly GridMenuRelayCommand _CollapseGroupingsCommand;
        private readonly GridMenuRelayCommand _Pzn2A3kCommand;
        private readonly GridMenuRelayCommand _Pzn2A3kStatisticCommand;

        private readonly RadMenuItem _FilterMenuItem = new RadMenuItem { Header = "Filtern" };
        private readonly RadMenuItem _ExcelMenuItem = new RadMenuItem { Header = "In Excel öffnen" };
        /// <summary>
        /// Replaced rather than reused whenever its submenu is rebuilt; an empty Items collection
        /// is the signal for contextMenu_Opening to rebuild it.
        /// </summary>
        private RadMenuItem _ColumnsMenuItem;
        /// <summary>
        /// First column whose header text equals "pzn" ignoring case, or null; set by
        /// OnColumnsChanged and read by the P6 export and the A3000Automation hand-overs, which are
        /// only put in the menu while it is set.
        /// </summary>
        private GridViewColumn _PZNColumn;
        /// <summary>
        /// Export entry currently in the menu, either a submenu with plain and P6 export or the
        /// plain export command alone; kept so OnColumnsChanged can remove it before placing a new
        /// one.
        /// </summary>
        private RadMenuItem _ExportMenu;
        private RadMenuItem _A3000Menu;
        /// <summary>
        /// Wrappers whose IsSelected change has begun but not finished; the first addition raises
        /// MultipleColumnVisibilityChanging and emptying the set raises
        /// MultipleColumnVisibilityChanged.
        /// </summary>
        private readonly HashSet<object> columnVisibilityChanges = new HashSet<object>();
        #endregion

        #region Attached Properties
        /// <summary>
        /// Read from the grid and from the clicked column in contextMenu_Opening; the items each
        /// provider returns are shown for that opening only.
        /// </summary>
        public static readonly DependencyProperty ContextMenuProviderProperty = DependencyProperty.RegisterAttached("ContextMenuProvider", typeof(IContextMenuProvider<GridViewDataControl>), typeof(GridViewContextMenuBehavior), new PropertyMetadata(null));
        public static IContextMenuProvider<GridViewDataControl> GetContextMenuProvider(DependencyObject obj)
        {
            return (IContextMenuProvider<GridViewDataControl>)obj.GetValue(ContextMenuProviderProperty);
        }

        public static void SetContextMenuProvider(DependencyObject obj, IContextMenuProvider<GridViewDataControl> value)
        {
            obj.SetValue(ContextMenuProviderProperty, value);
        }

        /// <summary>
        /// Read from columns: false keeps a column out of the column submenu and hides the
        /// hide-column command for it.
        /// </summary>
        public static readonly DependencyProperty CanSwitchVisibilityProperty = DependencyProperty.RegisterAttached("CanSwitchVisibility", typeof(bool), typeof(GridViewContextMenuBehavior), new PropertyMetadata(true));
        public static bool GetCanSwitchVisibility(DependencyObject obj)
        {
            return (bool)obj.GetValue(CanSwitchVisibilityProperty);
        }
        public static void SetCanSwitchVisibility(DependencyObject obj, bool value)
        {
            obj.SetValue(CanSwitchVisibilityProperty, value);
        }

        public static readonly DependencyProperty IsExportableProperty = DependencyProperty.RegisterAttached("IsExportable", typeof(bool), typeof(GridViewContextMenuBehavior), new PropertyMetadata(true));
        public static bool GetIsExportable(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsExportableProperty);
        }
        public static void SetIsExportable(DependencyObject obj, bool value)
        {
            obj.SetValue(IsExportableProperty, value);
        }

        public static readonly DependencyProperty IsPrintableProperty = DependencyProperty.RegisterAttached("IsPrintable", typeof(bool), typeof(GridViewContextMenuBehavior), new PropertyMetadata(true));
        public static bool GetIsPrintable(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsPrintableProperty);
        }
        public static void SetIsPrintable(DependencyObject obj, bool value)
        {
            obj.SetValue(IsPrintableProperty, value);
        }

        /// <summary>
        /// Read from the grid: it gates the hide-column command and is bound, through
        /// Boolean2VisibilityConverter, to the visibility of the rebuilt column submenu.
        /// </summary>
        public static readonly DependencyProperty IsColumnMenuVisibleProperty = DependencyProperty.RegisterAttached("IsColumnMenuVisible", typeof(bool), typeof(GridViewContextMenuBehavior), new PropertyMetadata(true));
        public static bool GetIsColumnMenuVisible(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsColumnMenuVisibleProperty);
        }
        public static void SetIsColumnMenuVisible(DependencyObject obj, bool value)
        {
            obj.SetValue(IsColumnMenuVisibleProperty, value);
        }

        /// <summary>
        /// Category of a column in the column submenu; a '|' nests categories, so "Preis|Netto"
        /// appears as "Netto" under the "Preis" item when that category exists. Columns without a
        /// category sit directly in the submenu.
        /// </summary>
        private static readonly DependencyProperty ColumnCategoryProperty = DependencyProperty.RegisterAttached("ColumnCategory", typeof(string), typeof(GridViewContextMenuBehavior));
        public static string GetColumnCategory(DependencyObject obj)
        {
            return (string)obj.GetValue(ColumnCategoryProperty);
        }
        public static void SetColumnCategory(DependencyObject obj, string value)
        {
            obj.SetValue(ColumnCategoryProperty, value);
        }

        /// <summary>
        /// Header template for submenu items of columns that have calculated column info; their
        /// header is bound to a CalculatedColumnViewModel of that column.
        /// </summary>
        public static readonly DependencyProperty CalculatedColumnMenuItemTemplateProperty = DependencyProperty.RegisterAttached("CalculatedColumnMenuItemTemplate", typeof(DataTemplate), typeof(GridViewContextMenuBehavior), new PropertyMetadata(null));
        public static DataTemplate GetCalculatedColumnMenuItemTemplate(DependencyObject obj)
        {
            return (DataTemplate)obj.GetValue(CalculatedColumnMenuItemTemplateProperty);
        }
        public static void SetCalculatedColumnMenuItemTemplate(DependencyObject obj, DataTemplate value)
        {
            obj.SetValue(CalculatedColumnMenuItemTemplateProperty, value);
        }
        #endregion

        #region Init
        /// <summary>
        /// Initialized with empty handlers so the behavior can Invoke them without null checks. The
        /// Multiple pair brackets a burst of visibility changes started from the column submenu.
        /// </summary>
        public event EventHandler MultipleColumnVisibilityChanging = (c,d) => { };
        public event EventHandler MultipleColumnVisibilityChanged = (c,d) => { };
        /// <summary>
        /// Raised for every IsVisible change of any subscribed column, whatever caused it.
        /// </summary>
        public event EventHandler<GridViewColumnEventArgs> ColumnVisibilityChanged = (c,d) => { };

        /// <summary>
        /// The comparison filters share filterWithOperator and differ only in the FilterOperator
        /// captured by their lambda.
        /// </summary>
        public GridViewContextMenuBehavior()
        {
            _SelectAllCommand = new GridMenuRelayCommand(selectAll, "Alles auswählen");
            _CopyCellCommand = new GridMenuRelayCommand(copyCell, "Zelle kopieren");
            _CopyRowsCommand = new GridMenuRelayCommand(copyRows, "Zeile(n) kopieren");
            _ExportCommand = new GridMenuRelayCommand(export, "Exportieren");
            _ExportP6Command = new GridMenuRelayCommand(exportAsP6, "Für A3000 Statistik exportieren");
            _HideColumnCommand = new GridMenuRelayCommand(hideColumn, "Spalte ausblenden");
            _FilterValueCommand = new GridMenuRelayCommand(filterValue, "Nach diesem Wert");
            _FilterNotValueCommand = new GridMenuRelayCommand(()=> filterWithOperator(FilterOperator.IsNotEqualTo), "Ohne diesen Wert");
            _FilterGreaterCommand = new GridMenuRelayCommand(() =>filterWithOperator(FilterOperator.IsGreaterThan), "Größer als dieser Wert");
            _FilterGreaterOrEqualCommand = new GridMenuRelayCommand(()=> filterWithOperator(FilterOperator.IsGreaterThanOrEqualTo),"Größer oder gleich diesem Wert");
            _FilterLessOrEqualCommand = new GridMenuRelayCommand(()=> filterWithOperator(FilterOperator.IsLessThanOrEqualTo), "Kleiner oder gleich diesem Wert");
            _FilterLessCommand = new GridMenuRelayCommand(()=>filterWithOperator(FilterOperator.IsLessThan), "Kleiner als dieser Wert");
            _RemoveFilterCommand = new GridMenuRelayCommand(removeFilter, "Filter leeren");
            _RemoveAllFiltersCommand = new GridMenuRelayCommand(removeAllFilters, "Alle Filter leeren");
            _OpenSelectedRowsInExcelCommand = new GridMenuRelayCommand(openSelectedRowsInExcel, "Selektierte Zeilen");
            _OpenAllRowsInExcelCommand = new GridMenuRelayCommand(openAllRowsInExcel, "Alle Zeilen");
            _CreateColumnCommand = new GridMenuRelayCommand(createColumn, "Spalte hinzufügen");
            _PrintCommand = new GridMenuRelayCommand(Print, "Drucken/PDF...");
            _CollapseGroupingsCommand = new GridMenuRelayCommand(collapseAllGroupings, "Gruppierungen einklappen");


            _Pzn2A3kCommand = new GridMenuRelayCommand(PassPZNsToA3000Artikeltaxe, "Artikel in Artikeltaxe anzeigen");
            _Pzn2A3kStatisticCommand = new GridMenuRelayCommand(PassPZNsToA3000Statistik, "Artikel in Statistik anzeigen");
        }

        /// <summary>
        /// Undoes the subscriptions made in OnAttached and columns_CollectionChanged, including
        /// both column collection handlers.
        /// </summary>
        protected override void OnDetaching()
        {
            AssociatedObject.Columns.CollectionChanged -= Columns_CollectionChanged;
            AssociatedObject.Columns.CollectionChanged -= columns_CollectionChanged;
            AssociatedObject.KeyUp -= associatedObject_KeyUp;
            foreach (GridViewColumn column in AssociatedObject.Columns)
                column.PropertyChanged -= column_PropertyChanged;
            _ContextMenu.Opening -= contextMenu_Opening;
            AssociatedObject.ElementExporting -= AssociatedObject_ElementExporting;
            base.OnDetaching();
        }

        /// <summary>
        /// The first three commands must be in the menu before OnColumnsChanged runs, since it
        /// inserts the export entries at index 3 of the menu's items.
        /// </summary>
        protected override void OnAttached()
        {
            _ExcelMenuItem.AddCommand(_OpenSelectedRowsInExcelCommand);
            _ExcelMenuItem.AddCommand(_OpenAllRowsInExcelCommand);

            _ContextMenu = new RadContextMenu();
            _ContextMenu.AddCommand(_SelectAllCommand);
            _ContextMenu.AddCommand(_CopyCellCommand);
            _ContextMenu.AddCommand(_CopyRowsCommand);
            // _ExcelMenuItem is only added when ExcelHelper.CanExportToExcel is true; otherwise
            // its two commands are unreachable.
            if (ExcelHelper.CanExportToExcel)
                _ContextMenu.Items.Add(_ExcelMenuItem);
            _ColumnsMenuItem = new RadMenuItem { Header = "Spalten" };
            _ContextMenu.Items.Add(_ColumnsMenuItem);

            _FilterMenuItem.AddCommand(_FilterValueCommand);
            _FilterMenuItem.AddCommand(_FilterNotValueCommand);
            _FilterMenuItem.AddCommand(_FilterGreaterCommand);
            _FilterMenuItem.AddCommand(_FilterGreaterOrEqualCommand);
            _FilterMenuItem.AddCommand(_FilterLessOrEqualCommand);
            _FilterMenuItem.AddCommand(_FilterLessCommand);
            _FilterMenuItem.Items.Add(new RadMenuItem { IsSeparator = true });
            _FilterMenuItem.AddCommand(_RemoveFilterCommand);
            _ContextMenu.Items.Add(_FilterMenuItem);

            _ContextMenu.AddCommand(_RemoveAllFiltersCommand);
            _ContextMenu.AddCommand(_HideColumnCommand);

            _ContextMenu.Opening += contextMenu_Opening;
            RadContextMenu.SetContextMenu(AssociatedObject, _ContextMenu);

            // Two collection handlers run on column changes: this one empties the column submenu
            // and moves property subscriptions, the one added below re-places the export entries.
            AssociatedObject.Columns.CollectionChanged += columns_CollectionChanged;
            AssociatedObject.KeyUp += associatedObject_KeyUp;
            foreach (GridViewColumn column in AssociatedObject.Columns)
                column.PropertyChanged += column_PropertyChanged;

            _ContextMenu.AddCommand(_CollapseGroupingsCommand);
            _ContextMenu.Items.Add(new RadMenuItem { IsSeparator = true });
            _ContextMenu.AddCommand(_PrintCommand);

            // Runs once now for the initial columns; afterwards Columns_CollectionChanged repeats
            // it on every change.
            OnColumnsChanged();
            AssociatedObject.Columns.CollectionChanged += Columns_CollectionChanged;
            AssociatedObject.ElementExporting += AssociatedObject_ElementExporting;
            base.OnAttached();
        }


        private void Columns_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnColumnsChanged();
        }

        /// <summary>
        /// Finds the PZN column, removes any export and A3000 entries from the last run, then
        /// inserts fresh ones. With a PZN column the export entry becomes a submenu with plain and
        /// P6 export; an A3000 submenu inserted afterwards at the same index lands before the
        /// export submenu. Without one, only the plain export command is added at index 3.
        /// </summary>
        private void OnColumnsChanged()
        {
            _PZNColumn = null;
            foreach (GridViewColumn column in AssociatedObject.Columns)
            {
                // Header may be any object; ToString gives its text, and a null header simply does
                // not match.
                string header = column.Header?.ToString();
                if (string.Equals("pzn", header, StringComparison.OrdinalIgnoreCase))
                {
                    _PZNColumn = column;
                    break;
                }
            }

            if (_ExportMenu != null)
            {
                _ContextMenu.Items.Remove(_ExportMenu);
                _ExportMenu = null;
            }

            if (_A3000Menu != null)
            {
                _ContextMenu.Items.Remove(_A3000Menu);
                _A3000Menu = null;
            }

            if (_PZNColumn != null)
            {
                _ExportMenu = new RadMenuItem { Header = "Exportieren" };
                _ExportMenu.AddCommand(_ExportCommand);
                _ExportMenu.AddCommand(_ExportP6Command);
                _ContextMenu.Items.Insert(3, _ExportMenu);

                // Checked at each column change, not at opening, so the A3000 submenu reflects the
                // state when the columns last changed.
                if (A3000Automation.Instance.IsA3000Running)
                {
                    _A3000Menu = new RadMenuItem { Header = "A3000" };
                    _A3000Menu.AddCommand(_Pzn2A3kCommand);
                    _A3000Menu.AddCommand(_Pzn2A3kStatisticCommand);
                    _ContextMenu.Items.Insert(3, _A3000Menu);
                }
            }
            else 
            {
                // The returned item is kept so the next run can remove it just like a submenu.
                _ExportMenu = _ContextMenu.AddCommand(_ExportCommand, 3);
            }

        }
        #endregion

        #region Events
        /// <summary>
        /// Ctrl+C copies only when something is selected. More than one selected row picks row
        /// mode, otherwise cell mode, and Shift flips the choice: with three rows selected,
        /// Ctrl+Shift+C copies just the current cell. The event is then marked handled for later
        /// handlers in the route.
        /// </summary>
        private void associatedObject_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.C && ((Keyboard.Modifiers & ModifierKeys.Control) != 0) && AssociatedObject.SelectedItem != null)
            {
                ExportMode exportMode = AssociatedObject.SelectedItems.Count > 1 ? ExportMode.SelectedRows : ExportMode.SelectedCell;
                if ((Keyboard.Modifiers & ModifierKeys.Shift) != 0)
                {
                    exportMode = exportMode == ExportMode.SelectedCell ? ExportMode.SelectedRows : ExportMode.SelectedCell;
                }
                CopyDataToClipBoard(exportMode);
                e.Handled = true;
            }
        }

        /// <summary>
        /// It first makes the right-clicked row and cell current, since the commands act on the
        /// selection and CurrentColumn, then recomputes visibility and executability, rebuilds the
        /// column submenu if needed and refreshes provider items.
        /// </summary>
        private void contextMenu_Opening(object sender, RoutedEventArgs e)
        {
            //Selektierung der Zeile im Kontextmenü anpassen
            GridViewRow row = _ContextMenu.GetClickedElement<GridViewRow>();
            // A right-click on an unselected row selects it; outside Multiple selection mode the
            // old selection is dropped first, so only the clicked row stays selected.
            if (row != null && !row.IsSelected)
            {
                if (AssociatedObject.SelectionMode != SelectionMode.Multiple)
                    AssociatedObject.UnselectAll();
                row.IsSelected = true;
            }

            GridViewCellBase cell = _ContextMenu.GetClickedElement<GridViewCellBase>();
            // A data cell becomes current, which also sets CurrentColumn; another cell base only
            // sets the column, and a click outside any cell clears it, which hides the hide-column
            // command and disables the filters.
            if (cell is GridViewCell gridViewCell)
                gridViewCell.IsCurrent = true;
            else if (cell != null)
                AssociatedObject.CurrentColumn = cell.Column;
            else
                AssociatedObject.CurrentColumn = null;
            GridViewColumn clickedColumn = AssociatedObject.CurrentColumn;
            // Hiding is offered only when IsColumnMenuVisible is set on the grid and the clicked
            // column allows switching.
            _HideColumnCommand.Visibility = GetIsColumnMenuVisible(AssociatedObject) && clickedColumn != null && GetCanSwitchVisibility(clickedColumn) ? Visibility.Visible : Visibility.Collapsed;

            // Select-all is hidden in Single selection mode; copy rows needs a selection, copy
            // cell a current cell, print at least one item.
            _SelectAllCommand.Visibility = AssociatedObject.SelectionMode == SelectionMode.Single ? Visibility.Collapsed : Visibility.Visible;
            _CopyRowsCommand.IsExecutable = AssociatedObject.SelectedItems.Count > 0;
            _CopyCellCommand.IsExecutable = AssociatedObject.CurrentCell != null;
            _PrintCommand.IsExecutable = AssociatedObject.Items.Count > 0;

            Visibility filterMenuVisibility = AssociatedObject.IsFilteringAllowed ? Visibility.Visible : Visibility.Collapsed;
            _OpenSelectedRowsInExcelCommand.IsExecutable = AssociatedObject.SelectedItems.Count > 0;
            _FilterMenuItem.Visibility = filterMenuVisibility;
            _RemoveAllFiltersCommand.Visibility = filterMenuVisibility;

            // Collapse is shown only with the group panel and enabled only while at least one
            // grouping exists; collapseAllGroupings acts only on a RadGridView.
            _CollapseGroupingsCommand.Visibility = AssociatedObject.ShowGroupPanel ? Visibility.Visible : Visibility.Collapsed;
            _CollapseGroupingsCommand.IsExecutable = AssociatedObject.GroupCount > 0;

            // A column counts as filterable only if its IsFilterable flag and CanFilter agree;
            // filter values also need a current cell to read from.
            bool filterable = clickedColumn != null && clickedColumn.IsFilterable && clickedColumn.CanFilter();
            bool filterAvailable = filterable && AssociatedObject.CurrentCell != null;
            bool hasMultipleItems = AssociatedObject.SelectedItems.Count > 1;

            _FilterMenuItem.IsEnabled = filterable;
            _RemoveAllFiltersCommand.IsExecutable = AssociatedObject.FilterDescriptors.OfType<IColumnFilterDescriptor>().Any(filter => filter.IsActive);
            // With several selected rows only the equality filter stays enabled, filtering on the
            // distinct values of all of them; the comparison filters need a single value.
            _FilterValueCommand.Name = hasMultipleItems ? "Nach diesen Werten" : "Nach diesem Wert";
            var fieldFilterVisibility = filterable && clickedColumn.ShowFieldFilters ? Visibility.Visible : Visibility.Collapsed;
            _FilterNotValueCommand.Visibility = fieldFilterVisibility;
            _FilterGreaterCommand.Visibility = fieldFilterVisibility;
            _FilterGreaterOrEqualCommand.Visibility = fieldFilterVisibility;
            _FilterLessOrEqualCommand.Visibility = fieldFilterVisibility;
            _FilterLessCommand.Visibility = fieldFilterVisibility;
            _FilterValueCommand.IsExecutable = filterAvailable;
            _FilterNotValueCommand.IsExecutable = filterAvailable && !hasMultipleItems;
            _FilterGreaterCommand.IsExecutable = filterAvailable && !hasMultipleItems;
            _FilterGreaterOrEqualCommand.IsExecutable = filterAvailable && !hasMultipleItems;
            _FilterLessOrEqualCommand.IsExecutable = filterAvailable && !hasMultipleItems;
            _FilterLessCommand.IsExecutable = filterAvailable && !hasMultipleItems;
            // Remove-filter is enabled only when a column filter descriptor for exactly the
            // clicked column exists.
            _RemoveFilterCommand.IsExecutable = filterAvailable  && AssociatedObject.FilterDescriptors.Any(filter => filter is IColumnFilterDescriptor && ((IColumnFilterDescriptor)filter).Column == clickedColumn);

            // An empty column submenu means columns changed since the last build. The item is
            // replaced at its old index rather than refilled, and its visibility is bound to
            // IsColumnMenuVisible on the grid.
            if (_ColumnsMenuItem.Items.Count == 0)
            {
                int index = _ContextMenu.Items.IndexOf(_ColumnsMenuItem);
                _ContextMenu.Items.RemoveAt(index);
                _ColumnsMenuItem = new RadMenuItem { Header = "Spalten" };
                Binding columnMenuVisibilityBinding = BindingHelper.CreateAttachedBinding(typeof(GridViewContextMenuBehavior), "IsColumnMenuVisible");
                columnMenuVisibilityBinding.Source = AssociatedObject;
                columnMenuVisibilityBinding.Converter = new Boolean2VisibilityConverter();
                _ColumnsMenuItem.SetBinding(UIElement.VisibilityProperty, columnMenuVisibilityBinding);
                _ContextMenu.Items.Insert(index, _ColumnsMenuItem);

                Dictionary<string, RadMenuItem> menuItemsByGroup = new Dictionary<string, RadMenuItem>();
                List<SelectionWrapper> selectionWrappers = new List<SelectionWrapper>();
                // allWrapper collects the wrappers of uncategorized columns and of the top-level
                // category items, and the master "Alle Spalten" item binds to it.
                SelectionWrapper allWrapper = new SelectionWrapper(typeof(SelectionWrapper), nameof(SelectionWrapper.IsSelected)); //that is our shared context for the master "All column " item
                _ColumnsMenuItem.Tag = allWrapper;
                selectionWrappers.Add(allWrapper);
                // Columns with CanSwitchVisibility false are left out. Groups are ordered by
                // category key, so a parent key such as "Preis" comes before "Preis|Netto" and is
                // already in menuItemsByGroup when the child looks for it; the null key sorts
                // first.
                AssociatedObject.Columns.OfType<GridViewColumn>().Where(column => GetCanSwitchVisibility(column)).GroupBy(column => GetColumnCategory(column)).OrderBy(group => group.Key).Foreach(group =>
                {
                    RadMenuItem parent;
                    RadMenuItem parentMenu;
                    IEnumerable<GridViewColumn> groupColumns;
                    if (group.Key == null)
                    {
                        parent = _ColumnsMenuItem;
                        parentMenu = null;
                        groupColumns = group;
                    }
                    else
                    {
                        // Only the part after the last '|' becomes the header. For "A|B|C" the
                        // parent is looked up as "A|B"; if no column carries that exact category,
                        // no item exists and the entry falls back to the top level of the submenu.
                        int groupLevelIndex = group.Key.LastIndexOf('|');
                        if (groupLevelIndex == -1)
                        {
                            parent = new RadMenuItem { Header = group.Key };
                            parentMenu = _ColumnsMenuItem;
                        }
                        else
                        {
                            string groupKey = group.Key.Substring(groupLevelIndex + 1);
                            parent = new RadMenuItem { Header = groupKey };
                            parentMenu = menuItemsByGroup.TryGetValue(group.Key.Substring(0, groupLevelIndex), out RadMenuItem groupParent) ? groupParent : _ColumnsMenuItem;
                        }
                        // GroupBy yields each key once, so Add never meets a duplicate here.
                        menuItemsByGroup.Add(group.Key, parent);
                        // Each category item gets its own wrapper as Tag; its columns' wrappers
                        // are collected in it, and it joins selectionWrappers for the change
                        // events.
                        parent.Tag = new SelectionWrapper(typeof(SelectionWrapper), nameof(SelectionWrapper.IsSelected));
                        selectionWrappers.Add((SelectionWrapper)parent.Tag);
                        // Categorized columns are sorted by header text; uncategorized ones keep
                        // their column order.
                        groupColumns = group.OrderBy(groupColumn => $"{groupColumn.Header}");
                    }
                    SelectionWrapper context = (SelectionWrapper)parent.Tag;
                    foreach (GridViewColumn column in groupColumns)
                    {
                        // One wrapper per column over its IsVisible property; the check mark binds
                        // to it TwoWay, and StaysOpenOnClick lets several columns be toggled in
                        // one opening.
                        SelectionWrapper wrapper = new SelectionWrapper(typeof(GridViewColumn), nameof(GridViewColumn.IsVisible))
                        {
                            Items = { column }
                        };
                        RadMenuItem item = new RadMenuItem { StaysOpenOnClick = true, IsCheckable = true };
                        if (column.GetCalculatedColumnInfo() != null)
                        {
                            item.HeaderTemplate = GetCalculatedColumnMenuItemTemplate(AssociatedObject);
                            item.SetBinding(HeaderedItemsControl.HeaderProperty, new Binding
                            {
                                Source = new CalculatedColumnViewModel(column)
                            });
                        }
                        else
                        {
                            item.SetBinding(HeaderedItemsControl.HeaderProperty, new Binding("Header") { Source = column });
                        }
                        item.SetBinding(RadMenuItem.IsCheckedProperty, new Binding(nameof(SelectionWrapper.IsSelected)) { Source = wrapper, Mode = BindingMode.TwoWay });
                        parent.Items.Add(item);
                        context.Items.Add(wrapper);
                    }
                    // parentMenu is null only for the uncategorized group. Category items get
                    // their own "Alle Spalten" item bound to their wrapper, and that wrapper is
                    // added to the parent's wrapper, nesting the check states along the category
                    // path.
                    if (parentMenu != null)
                    {
                        SelectionWrapper parentWrapper = (SelectionWrapper)parentMenu.Tag;
                        RadMenuItem groupAll = new RadMenuItem { Header = "Alle Spalten", StaysOpenOnClick = true, IsCheckable = true };
                        groupAll.SetBinding(RadMenuItem.IsCheckedProperty, new Binding(nameof(SelectionWrapper.IsSelected)) { Source = context, Mode = BindingMode.TwoWay, TargetNullValue = false });
                        parent.Items.Insert(0, groupAll);
                        parent.Items.Insert(1, new RadMenuItem { IsSeparator = true });
                        parentMenu.Items.Add(parent);
                        parentWrapper.Items.Add(context);
                    }
                }).ToArray();

                RadMenuItem all = new RadMenuItem { Header = "Alle Spalten", StaysOpenOnClick = true, IsCheckable = true };
                // TargetNullValue shows a null IsSelected as an unchecked box.
                all.SetBinding(RadMenuItem.IsCheckedProperty, new Binding(nameof(SelectionWrapper.IsSelected)) { Source = allWrapper, Mode = BindingMode.TwoWay, TargetNullValue = false });
                // Per-column wrappers are not in this list; only the master and category wrappers
                // report their changes to the Multiple events.
                foreach (SelectionWrapper wrapper in selectionWrappers)
                {
                    wrapper.PropertyChanging += selectionWrapper_PropertyChanging;
                    wrapper.PropertyChanged += selectionWrapper_PropertyChanged;
                }
                _ColumnsMenuItem.Items.Insert(0, all);
                _ColumnsMenuItem.Items.Insert(1, new RadMenuItem { IsSeparator = true });
                // The add-column command is only offered when GetProvider returns a provider for
                // the grid.
                if (AssociatedObject.GetProvider() != null)
                {
                    _ColumnsMenuItem.Items.Add(new RadMenuItem { IsSeparator = true });
                    _ColumnsMenuItem.AddCommand(_CreateColumnCommand);
                }
            }

            // Removes last opening's provider items and separator from wherever they ended up and
            // clears their DataContext.
            foreach (RadMenuItem item in _AddedAdditionalColumnItems)
            {
                ItemsControl parentContainer = item.Parent as ItemsControl;
                item.DataContext = null;
                if (parentContainer != null)
                    parentContainer.Items.Remove(item);
            }
            _AddedAdditionalColumnItems.Clear();

            IContextMenuProvider<GridViewDataControl> gridMenuProvider = GetContextMenuProvider(AssociatedObject);
            if (gridMenuProvider != null)
            {
                // A returned item may still sit in another container, so it is detached first; its
                // DataContext is then set to the grid.
                IEnumerable<RadMenuItem> items = gridMenuProvider.GetMenuItems(AssociatedObject);
                foreach (RadMenuItem item in items)
                {
                    ItemsControl parentContainer = item.Parent as ItemsControl;
                    item.DataContext = null;
                    if (parentContainer != null)
                        parentContainer.Items.Remove(item);

                    item.DataContext = AssociatedObject;
                    _AddedAdditionalColumnItems.Add(item);
                    _ContextMenu.Items.Add(item);
                }
            }
            // Records the menu length only when the grid provider contributed. Example: 14 items
            // after grid additions, then a column provider adds two, making 16; a separator goes
            // in at index 14 between the two sets. Without grid items the count stays 0 and no
            // separator is added.
            int itemCountAfterGridAdditions = 0;
            if (_AddedAdditionalColumnItems.Count > 0)
                itemCountAfterGridAdditions = _ContextMenu.Items.Count;
            if (clickedColumn != null)
            {
                gridMenuProvider = GetContextMenuProvider(clickedColumn);

                if (gridMenuProvider != null)
                {
                    IEnumerable<RadMenuItem> columnItems = gridMenuProvider.GetMenuItems(AssociatedObject);

                    foreach (RadMenuItem item in columnItems)
                    {
                        ItemsControl parentContainer = item.Parent as ItemsControl;
                        if (parentContainer != null)
                            parentContainer.Items.Remove(item);

                        item.DataContext = AssociatedObject;
                        _AddedAdditionalColumnItems.Add(item);
                        _ContextMenu.Items.Add(item);
                    }
                    if (itemCountAfterGridAdditions > 0 && itemCountAfterGridAdditions < _ContextMenu.Items.Count)
                    {
                        RadMenuItem separator = new RadMenuItem { IsSeparator = true };
                        _AddedAdditionalColumnItems.Add(separator);
                        _ContextMenu.Items.Insert(itemCountAfterGridAdditions, separator);
                    }
                }
            }
        }
        /// <summary>
        /// HashSet.Add returns false for a wrapper already pending, so only the first wrapper
        /// entering an empty set raises MultipleColumnVisibilityChanging.
        /// </summary>
        private void selectionWrapper_PropertyChanging(object sender, PropertyChangedEventArgs e)
        {
            if (columnVisibilityChanges.Add(sender) && columnVisibilityChanges.Count == 1)
                MultipleColumnVisibilityChanging.Invoke(this, EventArgs.Empty);
        }
        /// <summary>
        /// The changed event fires once the last pending wrapper has finished; a changed
        /// notification for a wrapper never seen changing does nothing.
        /// </summary>
        private void selectionWrapper_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (columnVisibilityChanges.Remove(sender) && columnVisibilityChanges.Count == 0)
                MultipleColumnVisibilityChanged.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Closes an open menu later through the dispatcher and empties the column submenu so the
        /// next opening rebuilds it, then moves PropertyChanged subscriptions from removed to added
        /// columns.
        /// </summary>
        private void columns_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            AssociatedObject.Dispatcher.BeginInvoke((Action)(() =>
            {
                _ContextMenu.IsOpen = false;
            }));
            _ColumnsMenuItem.Items.Clear();
            if (e.OldItems != null)
            {
                foreach (GridViewColumn column in e.OldItems)
                    column.PropertyChanged -= column_PropertyChanged;
            }
            if (e.NewItems != null)
            {
                foreach (GridViewColumn column in e.NewItems)
                    column.PropertyChanged += column_PropertyChanged;
            }
        }
        /// <summary>
        /// Forwards IsVisible changes of any subscribed column as ColumnVisibilityChanged carrying
        /// that column.
        /// </summary>
        private void column_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(GridViewColumn.IsVisible))
                ColumnVisibilityChanged.Invoke(this, new GridViewColumnEventArgs((GridViewColumn)sender));
        }
        #endregion

        #region GridMenuActions
        private void selectAll()
        {
            AssociatedObject.SelectAll();
        }

        private void copyCell()
        {
            CopyDataToClipBoard(ExportMode.SelectedCell);
        }

        /// <summary>
        /// When every item is selected the copy switches to all-rows mode, which keeps group rows:
        /// 200 of 200 selected copies the grouped view, 199 copies just those rows.
        /// </summary>
        private void copyRows()
        {
            ExportMode exportMode = ExportMode.SelectedRows;
            if (AssociatedObject.SelectedItems.Count == AssociatedObject.Items.TotalItemCount)
                exportMode = ExportMode.All;
            CopyDataToClipBoard(exportMode);
        }

        /// <summary>
        /// Builds an empty calculated column definition in the category "Eigene Spalten" for this
        /// grid and hands it to EditOrCreate.
        /// </summary>
        private void createColumn()
        {
            CalculatedColumnViewModel model = new CalculatedColumnViewModel(new CalculatedColumnInfo { Category = "Eigene Spalten" }, AssociatedObject);
            model.EditOrCreate();
        }

        /// <summary>
        /// Public, so it can be called outside the menu. Title and subtitle come from an
        /// IPrintTitleProvider set through PrintingSettings and otherwise stay null. A tree list is
        /// fully expanded first so collapsed rows reach the preview; the font size comes from
        /// RadGridView or RadTreeListView, and is 10 for any other grid type.
        /// </summary>
        public void Print()
        {
            string title = null;
            string subtitle = null;
            IPrintTitleProvider titleProvider = PrintingSettings.GetPrintTitleProvider(AssociatedObject);
            if (titleProvider != null)
            {
                title = titleProvider.GetPrintTitle(AssociatedObject);
                subtitle = titleProvider.GetPrintSubTitle(AssociatedObject);
            }
            RadGridView grid = AssociatedObject as RadGridView;
            RadTreeListView treeList = AssociatedObject as RadTreeListView;
            if (treeList != null)
            {
                treeList.ExpandAllGroups();
                treeList.ExpandAllHierarchyItems();
            }
            double fontSize = grid != null ? grid.FontSize : (treeList != null ? treeList.FontSize : 10);
            PrintPreviewDialog dialog = new PrintPreviewDialog(fontSize, AssociatedObject);
            dialog.SetContent(AssociatedObject, title, subtitle);
            dialog.ShowDialog();
        }

        private void collapseAllGroupings()
        {
            if (AssociatedObject is RadGridView gridView)
                gridView.CollapseAllGroups();
        }

        /// <summary>
        /// Any exception from the clipboard hand-over is reported with a message pointing to the
        /// file export instead.
        /// </summary>
        private void openSelectedRowsInExcel()
        {
            try
            {
                openInExcel(ExportMode.SelectedRows);
            }
            catch (Exception)
            {
                MessageBox.Show("Die Übergabe nach Excel war nicht erfolgreich. Versuchen Sie stattdessen die Exportfunktion zu nutzen und öffnen die so erstellte Datei von Hand in Excel.");
            }
        }

        private void openAllRowsInExcel()
        {
            try
            {
                openInExcel(ExportMode.All);
            }
            catch (Exception)
            {
                MessageBox.Show("Die Übergabe nach Excel war nicht erfolgreich. Versuchen Sie stattdessen die Exportfunktion zu nutzen und öffnen die so erstellte Datei von Hand in Excel.");
            }
        }

        /// <summary>
        /// Expands tree lists so child rows are copied too, fills the clipboard with tab-separated
        /// text and then calls ExcelHelper.OpenClipboardWithExcel; a failure to set the clipboard
        /// is swallowed inside CopyDataToClipBoard.
        /// </summary>
        private void openInExcel(ExportMode exportMode)
        {
            if (AssociatedObject is RadTreeListView treeList)
                treeList.ExpandAllHierarchyItems();

            CopyDataToClipBoard(exportMode);
            ExcelHelper.OpenClipboardWithExcel();
        }

        /// <summary>
        /// Only reachable while the hide command is visible, which requires a clicked column at
        /// opening.
        /// </summary>
        private void hideColumn()
        {
            AssociatedObject.CurrentColumn.IsVisible = false;
        }
        #endregion

        #region Actions
        /// <summary>
        /// Collects statistic field ids from every visible column implementing
        /// IA3000StatisticField, then one PZN per selected row by rendering the PZN cell and
        /// parsing its text as an invariant integer. Only the hand-over call sits in the try, and
        /// its exception message is shown to the user.
        /// </summary>
        private void PassPZNsToA3000Statistik()
        {
            List<int> pzns = new List<int>();
            HashSet<int> fieldIds = new HashSet<int>();
            foreach (GridViewColumn column in AssociatedObject.Columns)
            {
                if (column is IA3000StatisticField field && column.IsVisible)
                    fieldIds.AddRange(field.FieldId);
            }
            foreach (object item in AssociatedObject.SelectedItems)
            {
                FrameworkElement element = GetCellElement(_PZNColumn, item);
                string text = element.GetTextRepresentation();
                pzns.Add(int.Parse(text, CultureInfo.InvariantCulture));
            }

            try
            {
                A3000Automation.Instance.PassPZNsToStatistik(pzns, fieldIds);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Same PZN collection as the statistic variant, without field ids.
        /// </summary>
        private void PassPZNsToA3000Artikeltaxe()
        {
            List<int> pzns = new List<int>();
            foreach (object item in AssociatedObject.SelectedItems)
            {
                FrameworkElement element = GetCellElement(_PZNColumn, item);
                string text = element.GetTextRepresentation();
                pzns.Add(int.Parse(text, CultureInfo.InvariantCulture));
            }

            try
            {
                A3000Automation.Instance.PassPZNsToArtikeltaxe(pzns);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Writes the PZN of every item in ItemsSource, not only filtered or selected ones. The
        /// file name must start with "P6" in any case, otherwise a message is shown and nothing is
        /// written. Duplicates are dropped keeping first order and lines are joined with CRLF
        /// without a trailing break: items with 123, 456, 123 produce "123\r\n456".
        /// </summary>
        private void exportAsP6()
        {
            if (AssociatedObject.ItemsSource != null && (AssociatedObject.ItemsSource is IEnumerable))
            {
                SaveFileDialog dialog = new SaveFileDialog
                {
                    Filter = "P6 Datei (*.txt)|*.txt",
                    DefaultExt = "txt",
                };

                if (dialog.ShowDialog() == true)
                {
                    bool p6named = dialog.SafeFileName.StartsWith("p6", StringComparison.InvariantCultureIgnoreCase);
                    if (!p6named)
                    {
                        MessageBox.Show("Der Dateiname muss mit \"P6\" beginnen," + Environment.NewLine + "damit die Datei in A3000 importiert werden kann.");
                        return;
                    }
                    string newLine = "\r\n"; //explicit linebreak for a3000

                    var pznStrings = new List<string>();
                    foreach (object item in (IEnumerable)AssociatedObject.ItemsSource)
                    {
                        FrameworkElement element = GetCellElement(_PZNColumn, item);
                        string text = element.GetTextRepresentation();
                        pznStrings.Add(text);
                    }

                    using (var stream = dialog.OpenFile())
                    using (var streamWriter = new StreamWriter(stream))
                        streamWriter.Write(string.Join(newLine, pznStrings.Distinct()));

                }
            }
        }
        /// <summary>
        /// Expands tree lists, asks for a file, maps the chosen filter to a format, hides
        /// non-exportable columns for the export and shows them again afterwards. CSV uses ';' as
        /// delimiter; all formats are UTF-8 and follow the grid's header and footer settings.
        /// </summary>
        private void export()
        {
            if (AssociatedObject is RadTreeListView treeList)
                treeList.ExpandAllHierarchyItems();

            SaveFileDialog dialog = new SaveFileDialog
            {
                Filter = "Excel Datei (*.xls)|*.xls|CSV Datei (*.csv)|*.csv|Text Datei (*.txt)|*.txt|HTML Datei (*.html)|*.html",
                DefaultExt = "xls",
            };

            if (dialog.ShowDialog() == true)
            {
                ExportFormat format;
                switch (dialog.FilterIndex)
                {
                    case 1:
                        format = ExportFormat.ExcelML;
                        break;
                    case 2:
                        format = ExportFormat.Csv;
                        break;
                    case 3:
                        format = ExportFormat.Text;
                        break;
                    case 4:
                    // FilterIndex is 1-based; any index other than 1 to 3 falls back to HTML.
                    default:
                        format = ExportFormat.Html;
                        break;
                }
                // The returned columns are made visible again after the stream is closed; a null
                // result means nothing to restore.
                IEnumerable<GridViewColumn> hiddenColumns = AssociatedObject.HideNonExportableColumns();
                using (Stream stream = dialog.OpenFile())
                {
                    if (format == ExportFormat.Csv)
                    {
                        AssociatedObject.Export(stream, new GridViewCsvExportOptions
                        {
                            ColumnDelimiter = ";",
                            Format = format,
                            Encoding = Encoding.UTF8,
                            Culture = CultureInfo.CurrentUICulture,
                            ShowColumnHeaders = AssociatedObject.ShowColumnHeaders,
                            ShowColumnFooters = AssociatedObject.ShowColumnFooters,
                            ShowGroupFooters = AssociatedObject.ShowGroupFooters
                        });
                    }
                    else
                    {
                        AssociatedObject.Export(stream, new GridViewExportOptions
                        {
                            Format = format,
                            Encoding = Encoding.UTF8,
                            Culture = CultureInfo.CurrentUICulture, 
                            ShowColumnHeaders = AssociatedObject.ShowColumnHeaders,
                            ShowColumnFooters = AssociatedObject.ShowColumnFooters,
                            ShowGroupFooters = AssociatedObject.ShowGroupFooters
                        });
                    }
                }
                if (hiddenColumns != null)
                    hiddenColumns.Foreach(col => col.IsVisible = true);
            }
        }

        /// <summary>
        /// UI element values become their displayed text, nullable booleans get their text form,
        /// and other values of bound columns are formatted with the column's DataFormatString when
        /// it has a "{0" placeholder, so "{0:N2}" turns 3.5 into "3.50" under an English culture.
        /// </summary>
        private void AssociatedObject_ElementExporting(object sender, GridViewElementExportingEventArgs e)
        {
            if (e.Value is UIElement)
            {
                e.Value = ((UIElement)e.Value).GetTextRepresentation();
            }
            else if (e.Value is bool?)
            {
                e.Value = ((bool?)e.Value).GetTextRepresentation();
            }
            else if (e.Context is GridViewBoundColumnBase column)
            {
                string dataFormatString = column.DataFormatString;
                if (!string.IsNullOrEmpty(dataFormatString) && dataFormatString.Contains("{0"))
                    e.Value = string.Format(CultureInfo.CurrentCulture, dataFormatString, e.Value);
            }
        }
        #endregion

        #region Filtern
        /// <summary>
        /// Replaces any filter on the current column with a distinct-value filter holding each
        /// different value among the selected rows; three rows with "A", "B", "A" add "A" and "B".
        /// </summary>
        private void filterValue()
        {
            GridViewColumn column = AssociatedObject.CurrentColumn;
            if (column != null)
            {
                column.ClearFilters();
                var filterValues = AssociatedObject.SelectedItems.Select(item => column.GetFilterValue(item)).Distinct().ToArray();
                var filterDescriptor = column.ColumnFilterDescriptor;
                filterValues.Foreach(value => filterDescriptor.DistinctFilter.AddDistinctValue(value));
            }
        }

        /// <summary>
        /// Replaces the column's filter with a single field filter comparing against the value in
        /// SelectedItem; contextMenu_Opening only enables these when at most one row is selected.
        /// </summary>
        private void filterWithOperator(FilterOperator filterOperator)
        {
            GridViewColumn column = AssociatedObject.CurrentColumn;
            if (column != null)
            {
                column.ClearFilters();
                IColumnFilterDescriptor filterDescriptor = column.ColumnFilterDescriptor;
                filterDescriptor.FieldFilter.Filter1.Operator = filterOperator;
                filterDescriptor.FieldFilter.Filter1.Value = column.GetFilterValue(AssociatedObject.SelectedItem);
            }
        }

        private void removeFilter()
        {
            GridViewColumn column = AssociatedObject.CurrentColumn;
            if (column != null)
                column.ClearFilters();
        }

        /// <summary>
        /// Notifications are suspended so the filter descriptor collection does not notify per
        /// cleared column while the loop runs.
        /// </summary>
        private void removeAllFilters()
        {
            AssociatedObject.FilterDescriptors.SuspendNotifications();
            foreach (GridViewColumn column in AssociatedObject.Columns)
            {
                column.ClearFilters();
            }
            AssociatedObject.FilterDescriptors.ResumeNotifications();
        }
        #endregion

        #region Export
        /// <summary>
        /// Cell mode copies the current cell's text, or nothing without a current cell. Row modes
        /// produce tab-separated text with headers and '"' as enclosing character; SelectedRows
        /// writes rows flat, All reproduces grouping. Clipboard exceptions are ignored.
        /// </summary>
        private void CopyDataToClipBoard(ExportMode exportMode)
        {
            string textData = null;

            if (exportMode == ExportMode.SelectedCell)
            {
                if (AssociatedObject.CurrentCell != null)
                    textData = AssociatedObject.CurrentCell.GetTextRepresentation();
            }
            else if (exportMode == ExportMode.SelectedRows)
            {
                textData = GetCSVForRows(AssociatedObject, true, true, '\t', '\"');
            }
            else
            {
                textData = GetCSVForRows(AssociatedObject, false, true, '\t', '\"');
            }
            if (textData != null)
            {
                try
                {
                    Clipboard.SetText(textData);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Takes visible columns in display order, writes a header line if asked and headers are
        /// shown, then either grouped output or one line per item. Selected rows are emitted in
        /// view order, not selection order. With no visible columns the result is an empty string.
        /// </summary>
        public static string GetCSVForRows(GridViewDataControl gridView, bool selectedOnly, bool exportHeader, char columnSeparator, char? enclosingChar)
        {
            StringBuilder sb = new StringBuilder();
            List<GridViewColumn> columns = gridView.Columns.OfType<GridViewColumn>().Where(column => column.IsVisible).OrderBy(item => item.DisplayIndex).ToList();
            if (columns.Count > 0)
            {
                if (exportHeader && gridView.ShowColumnHeaders)
                {
                    foreach (GridViewColumn column in columns)
                    {
                        object header = column.Header;
                        UIElement uiHeader = header as UIElement;
                        string text = string.Empty;
                        if (uiHeader != null)
                            text = uiHeader.GetTextRepresentation();
                        else if (header != null)
                            text = header.ToString();
                        text = encloseText(text, enclosingChar);
                        sb.Append(text);
                        sb.Append(columnSeparator);
                    }
                    // Drops the separator after the last header.
                    sb.Remove(sb.Length - 1, 1);
                    sb.Append(Environment.NewLine);
                }
                // Grouping is used only for all-rows output; selected rows are always written
                // flat.
                bool groupingAvailable = !selectedOnly && gridView.Items.Groups != null && gridView.Items.Groups.Count > 0;

                if (groupingAvailable)
                {
                    foreach (QueryableCollectionViewGroup group in gridView.Items.Groups)
                    {
                        ExportGroup(sb, columns, enclosingChar, columnSeparator, group, 0);
                    }
                }
                else
                {
                    IEnumerable items = selectedOnly ? (IEnumerable)(gridView.SelectedItems.OrderBy(item => gridView.Items.IndexOf(item))) : gridView.Items;
                    foreach (object item in items)
                    {
                        ExportItem(sb, columns, enclosingChar, columnSeparator, item);
                    }
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Writes one group: its key indented by one separator per level, then aggregate lines
        /// aligned under their columns, then subgroups one level deeper or the group's items, each
        /// indented by the level. Callers pass at least one column, which Max below needs.
        /// </summary>
        private static void ExportGroup(StringBuilder sb, List<GridViewColumn> columns, char? enclosingChar, char columnSeparator, QueryableCollectionViewGroup group, int currentLevel)
        {
            sb.Append(new string(columnSeparator, currentLevel));
            string text = encloseText($"{group.Key}", enclosingChar);
            sb.Append(text);
            // Leading columns without aggregates are counted so the first aggregate lines up: with
            // Name, Menge (Sum) and Preis (Sum, Average) this is 1, so the key line reads key,
            // separator, Menge's sum, separator, "caption: value" for Preis.
            int textGroupColumns = columns.TakeWhile(column => column.AggregateFunctions.Count == 0).Count();
            if (textGroupColumns > 0)
                sb.Append(new string(columnSeparator, textGroupColumns));
            else
            {
                // If the first column has an aggregate, the key gets its own line and the
                // aggregates start on the next one after the indent.
                sb.Append(Environment.NewLine);
                sb.Append(new string(columnSeparator, currentLevel));
            }

            // One line per aggregate level. In the example maxAggregateLevels is 2; the second
            // line starts with level plus one separators, leaves Menge empty and shows Preis's
            // second aggregate. With no aggregates at all the key line is just ended.
            int maxAggregateLevels = columns.Max(item => item.AggregateFunctions.Count);
            if (maxAggregateLevels == 0)
                sb.Append(Environment.NewLine);
            for (int i = 0; i < maxAggregateLevels; i++)
            {
                if (i > 0)
                {
                    sb.Append(new string(columnSeparator, currentLevel + textGroupColumns));
                }
                foreach (GridViewColumn column in columns.Skip(textGroupColumns))
                {
                    if (column.AggregateFunctions.Count > i)
                    {
                        // Looked up by function name in the group's results; a column with several
                        // aggregates prefixes each value with its caption.
                        AggregateResult result = group.AggregateResults[column.AggregateFunctions[i].FunctionName];
                        if (column.AggregateFunctions.Count > 1)
                        {
                            text = $"{result.Caption}: {result.FormattedValue}";
                        }
                        else
                        {
                            text = $"{ result.FormattedValue }";
                        }
                        text = encloseText(text, enclosingChar);
                        sb.Append(text);
                    }
                    sb.Append(columnSeparator);
                }
                sb.Remove(sb.Length - 1, 1);
                sb.Append(Environment.NewLine);
            }

            if (group.HasSubgroups)
            {
                foreach (QueryableCollectionViewGroup subGroup in group.Subgroups)
                {
                    ExportGroup(sb, columns, enclosingChar, columnSeparator, subGroup, currentLevel + 1);
                }
            }
            else
            {
                foreach (object item in group.Items)
                {
                    sb.Append(new string(columnSeparator, currentLevel));
                    ExportItem(sb, columns, enclosingChar, columnSeparator, item);
                }
            }

        }

        /// <summary>
        /// One line per item: combo-box columns give their GetValueForItem result, other columns
        /// the text of a freshly rendered cell; the trailing separator is removed. A null text
        /// appends nothing, leaving an empty field.
        /// </summary>
        private static void ExportItem(StringBuilder sb, List<GridViewColumn> columns, char? enclosingChar, char columnSeparator, object item)
        {
            foreach (GridViewColumn column in columns)
            {
                string text;
                if (column is GridViewComboBoxColumn)
                {
                    object value = ((GridViewComboBoxColumn)column).GetValueForItem(item);
                    text = value?.ToString();
                }
                else
                {
                    FrameworkElement element = GetCellElement(column, item);
                    text = element.GetTextRepresentation();
                }
                sb.Append(encloseText(text, enclosingChar));
                sb.Append(columnSeparator);
            }
            sb.Remove(sb.Length - 1, 1);
            sb.Append(Environment.NewLine);
        }

        /// <summary>
        /// Doubles each enclosing character and wraps the text in it when it contained one or
        /// ContainsWhitespaces is true: say "hi" becomes "say ""hi""" in quotes, while abc stays
        /// abc. Null text or a null enclosing character returns the text as is.
        /// </summary>
        private static string encloseText(string text, char? enclosingChar)
        {
            if (text != null && enclosingChar != null)
            {
                bool containsEnclosingChar = text.IndexOf((char)enclosingChar) >= 0;
                text = text.Replace(enclosingChar.ToString(), new string((char)enclosingChar, 2));
                if (containsEnclosingChar || text.ContainsWhitespaces())
                    text = enclosingChar + text + enclosingChar;
            }
            return text;
        }

        /// <summary>
        /// Builds a detached GridViewCell with the item as DataContext, lets the column create its
        /// display element and puts it in the cell, so callers can read the text a row would show
        /// without that row being realized.
        /// </summary>
        private static FrameworkElement GetCellElement(GridViewColumn column, object dataItem)
        {
            GridViewCell cell = new GridViewCell { DataContext = dataItem };
            FrameworkElement contentElement = column.CreateCellElement(cell, dataItem);
            cell.Content = contentElement;
            return contentElement;
        }
        #endregion
    }
}
