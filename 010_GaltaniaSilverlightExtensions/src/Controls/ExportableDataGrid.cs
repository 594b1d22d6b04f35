/*
 * Extends the standard DataGrid with a context menu (select all, copy, copy rows, print), Ctrl+C
 * handling, an Excel export button and column visibility driven from outside. All clipboard paths
 * go through CopyDataToClipBoard, which either takes the text of the current cell or asks
 * GetCSVForRows for tab-separated text. GetCSVForRows keeps the visible, exportable columns in
 * display order and gets one FrameworkElement per cell, from the column itself or from
 * GetCellElement, before turning it into text. The copy commands are enabled only while a row is
 * selected, and OnSelectionChanged refreshes them. OnApplyTemplate must run before the export
 * button and the scroll bar margin handlers are wired.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using Galtania.Silverlight.Extensions.Behaviors;
using Galtania.Silverlight.Extensions.Controls.Data;
using Galtania.Framework.WPFNetCore.Extensions.Helpers;
using Galtania.Silverlight.Extensions.TypeExtensions;
using Galtania.Framework.Windows.MVVM.Commands;
using Telerik.Windows.Controls;
using Galtania.Silverlight.Extensions.Printing;
using Galtania.Silverlight.Extensions.Helper;

namespace Galtania.Silverlight.Extensions.Controls
{
    /// <summary>
    /// OnApplyTemplate looks this button up by this exact name and casts it to Button, so a custom
    /// template has to supply it.
    /// </summary>
    [TemplatePart(Name = "btExcelExport", Type = typeof(Button))]
    public class ExportableDataGrid : DataGrid, IPrintable
    {
        /// <summary>
        /// Determines, which amount of display should be copied to clipboard. Currently one of the
        /// list: selected cell, selected row(s) or all data
        /// </summary>
        protected enum ExportMode
        {
            /// <summary>
            /// The selected cell
            /// </summary>
            SelectedCell,
            /// <summary>
            /// The selected rows
            /// </summary>
            SelectedRows,
            /// <summary>
            /// All data
            /// </summary>
            All
        }

        /// <summary>
        /// Built once in the constructor and attached to the grid itself, so it opens on any
        /// right-click inside the grid.
        /// </summary>
        private readonly RadContextMenu contextMenu;
        /// <summary>
        /// The vertical scrollbar
        /// </summary>
        private ScrollBar verticalScrollbar;
        /// <summary>
        /// The horizontal scrollbar
        /// </summary>
        private ScrollBar horizontalScrollbar;
        /// <summary>
        /// Contains the command for selecting all
        /// </summary>
        private readonly RelayCommand selectAllCommand;
        /// <summary>
        /// Contains the command for clipboard copying.
        /// </summary>
        private readonly RelayCommand copyCommand;
        /// <summary>
        /// Contains the command for clipboard copying of the whole selected row.
        /// </summary>
        private readonly RelayCommand copyRowCommand;
        /// <summary>
        /// Contains the command for printing.
        /// </summary>
        private readonly RelayCommand printCommand;

        /// <summary>
        /// Starts with an empty handler, so OnColumnsVisibilityChanged can raise it without a null
        /// check.
        /// </summary>
        public event EventHandler ColumnsVisibilityChanged = (c, d) => { };

        /// <summary>
        /// Maps column headers to selection wrappers. While it is null, the grid leaves column
        /// visibility alone.
        /// </summary>
        private SelectedItemsWrapper<object> visibleColumnsWrapper;

        public ExportableDataGrid()
        {
            DefaultStyleKey = typeof(ExportableDataGrid);
            // Turns off the DataGrid's own clipboard copy, so Ctrl+C text comes only from OnKeyUp
            // and CopyDataToClipBoard.
            ClipboardCopyMode = DataGridClipboardCopyMode.None;
            contextMenu = new RadContextMenu();
            selectAllCommand = new RelayCommand(selectAll, "Alles auswählen");
            // Both copy commands can execute only while SelectedItem is set, and
            // OnSelectionChanged makes the menu re-query this.
            copyCommand = new RelayCommand(copy, () => SelectedItem != null, "Kopieren");
            copyRowCommand = new RelayCommand(copyRow, () => SelectedItem != null, "Zeile(n) kopieren");
            printCommand = new RelayCommand(printPreview, "Drucken/PDF...");
            // Each menu header is the name given to its RelayCommand, so these strings are the
            // visible menu texts.
            contextMenu.Items.Add(new RadMenuItem { Header = selectAllCommand.Name, Command = selectAllCommand });
            contextMenu.Items.Add(new RadMenuItem { Header = copyCommand.Name, Command = copyCommand });
            contextMenu.Items.Add(new RadMenuItem { Header = copyRowCommand.Name, Command = copyRowCommand });
            contextMenu.Items.Add(new RadMenuItem { Header = printCommand.Name, Command = printCommand });
            RadContextMenu.SetContextMenu(this, contextMenu);
        }

        /// <summary>
        /// Selects all displayed data for copying etc.
        /// </summary>
        private void selectAll()
        {
            // Clearing first keeps the selection from holding an item twice. With a null
            // ItemsSource the grid ends up with nothing selected.
            SelectedItems.Clear();
            if (this.ItemsSource != null)
            {
                foreach (object itemObj in this.ItemsSource)
                {
                    this.SelectedItems.Add(itemObj);
                }
            }
        }

        /// <summary>
        /// Copies a cell or rows to the clip board.
        /// </summary>
        private void copy()
        {
            // A single selected row copies only the current cell's text, not the whole row; two or
            // more rows copy every selected row.
            if (SelectedItems.Count == 1)
            {
                this.CopyDataToClipBoard(ExportMode.SelectedCell);
            }
            else
            {
                this.CopyDataToClipBoard(ExportMode.SelectedRows);
            }
        }

        /// <summary>
        /// Copies the selected the rows to the clip board.
        /// </summary>
        private void copyRow()
        {
            this.CopyDataToClipBoard(ExportMode.SelectedRows);
        }

        private void printPreview()
        {
            Print();
        }


        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            // Re-queries CanExecute on each selection change so the context menu items enable or
            // grey out to match.
            copyCommand.RaiseCanExecuteChanged();
            copyRowCommand.RaiseCanExecuteChanged();
            base.OnSelectionChanged(e);
        }


        public SelectedItemsWrapper<object> VisibleColumnsWrapper
        {
            get { return visibleColumnsWrapper; }

            set
            {
                // Collects changes from both passes, so ColumnsVisibilityChanged fires at most
                // once per assignment and not at all when nothing changed.
                bool visibilityHasChanged = false;
                // Columns that the old wrapper knew are made visible again, and its handler is
                // removed so the old wrapper no longer drives this grid.
                if (visibleColumnsWrapper != null)
                {
                    foreach (DataGridColumn column in Columns)
                    {
                        var wrapper = visibleColumnsWrapper.GetWrapper(column.Header);
                        if (wrapper != null && column.Visibility == Visibility.Collapsed)
                        {
                            column.Visibility = Visibility.Visible;
                            visibilityHasChanged = true;
                        }
                    }

                    visibleColumnsWrapper.SelectedItemsChanged -= visibleColumnsWrapper_SelectedItemsChanged;
                }

                visibleColumnsWrapper = value;

                // The column Header is the lookup key. Columns without an entry (GetWrapper
                // returns null) are left as they are, and only entries that are not selected get
                // collapsed.
                if (visibleColumnsWrapper != null)
                {
                    foreach (DataGridColumn column in Columns)
                    {
                        var wrapper = visibleColumnsWrapper.GetWrapper(column.Header);
                        if (wrapper != null && !wrapper.IsSelected && column.Visibility == Visibility.Visible)
                        {
                            column.Visibility = Visibility.Collapsed;
                            visibilityHasChanged = true;
                        }
                    }


                    visibleColumnsWrapper.SelectedItemsChanged += visibleColumnsWrapper_SelectedItemsChanged;
                }

                if (visibilityHasChanged)
                {
                    OnColumnsVisibilityChanged();
                }
            }
        }

        /// <summary>
        /// Resyncs every column the wrapper knows: selected means Visible, otherwise Collapsed.
        /// Only columns that actually change set the flag, so toggling to the current state raises
        /// nothing.
        /// </summary>
        private void visibleColumnsWrapper_SelectedItemsChanged(object sender, EventArgs e)
        {
            bool visibilityHasChanged = false;
            foreach (DataGridColumn column in Columns)
            {
                var wrapper = visibleColumnsWrapper.GetWrapper(column.Header);
                if (wrapper != null)
                {
                    Visibility newVisibility = wrapper.IsSelected ? Visibility.Visible : Visibility.Collapsed;
                    if (column.Visibility != newVisibility)
                    {
                        column.Visibility = newVisibility;
                        visibilityHasChanged = true;
                    }
                }
            }

            if (visibilityHasChanged)
            {
                OnColumnsVisibilityChanged();
            }
        }

        /// <summary>
        /// Protected so derived grids can raise ColumnsVisibilityChanged after changing column
        /// visibility themselves.
        /// </summary>
        protected void OnColumnsVisibilityChanged()
        {
            ColumnsVisibilityChanged(this, EventArgs.Empty);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Runs after base.OnApplyTemplate, so the parts of the newly applied template are
            // available.
            Button btExcelExport = (Button)this.GetTemplateChild("btExcelExport");
            verticalScrollbar = (ScrollBar)this.GetTemplateChild("VerticalScrollbar");
            horizontalScrollbar = (ScrollBar)this.GetTemplateChild("HorizontalScrollbar");
            // ExcelHelper.CanExportToExcel decides between wiring the button and hiding it. The
            // scroll bar margin handlers are attached only in the wired branch.
            if (ExcelHelper.CanExportToExcel)
            {
                btExcelExport.Click += btExcelExport_Click;

                // WPF keeps the scroll bars inside the ScrollViewer's own template, so they are
                // found only in templates that put them directly into the grid's template.
                if (horizontalScrollbar != null && verticalScrollbar != null)
                {
                    horizontalScrollbar.SizeChanged += horizontalScrollbar_SizeChanged;
                    verticalScrollbar.SizeChanged += verticalScrollbar_SizeChanged;
                }
            }
            else
            {
                btExcelExport.Visibility = Visibility.Collapsed;
            }
        }

        private void verticalScrollbar_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Picks the bottom margin from the other bar: -1 while the horizontal bar is visible,
            // 17 while it is not. The other three sides stay -1.
            verticalScrollbar.Margin = horizontalScrollbar.Visibility == Visibility.Visible ? new Thickness(0, -1, -1, -1) : new Thickness(0, -1, -1, 17);
        }
        private void horizontalScrollbar_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Mirrors the vertical case on the right side: -1 while the vertical bar is visible,
            // 17 while it is not.
            horizontalScrollbar.Margin = verticalScrollbar.Visibility == Visibility.Visible ? new Thickness(-1, 0, -1, -1) : new Thickness(-1, 0, 17, -1);
        }

        private void btExcelExport_Click(object sender, RoutedEventArgs e)
        {
            // Exports all rows (selectedOnly false) with headers, tab-separated, wrapped in double
            // quotes where needed, with line breaks inside cells turned into "|". The result is
            // put on the clipboard for Excel to open.
            string csvData = ExportableDataGrid.GetCSVForRows(this, false, true, '\t', '"', "|");
            Clipboard.SetText(csvData);
            ExcelHelper.OpenClipboardWithExcel();
        }


        protected override void OnKeyUp(KeyEventArgs e)
        {
            // Acts only for Ctrl+C with a selected row. Holding Shift or having several rows
            // selected copies rows; otherwise only the current cell. Handled is set, but
            // base.OnKeyUp still runs.
            if (e.Key == Key.C && (Keyboard.Modifiers & ModifierKeys.Control) != 0 && SelectedItem != null)
            {
                if ((Keyboard.Modifiers & ModifierKeys.Shift) != 0 || SelectedItems.Count > 1)
                {
                    CopyDataToClipBoard(ExportMode.SelectedRows);
                }
                else
                {
                    CopyDataToClipBoard(ExportMode.SelectedCell);
                }

                e.Handled = true;
            }

            base.OnKeyUp(e);
        }

        /// <summary>
        /// Copies the data to the clip board.
        /// </summary>
        /// <param name="exportMode">The export mode. Currently one of: ExportMode.SelectedCell,
        /// ExportMode.SelectedRows or ExportMode.All</param>
        protected void CopyDataToClipBoard(ExportMode exportMode)
        {
            // Stays null when the SelectedCell case has no current column or item, and then the
            // clipboard is left untouched.
            string clipBoardText = null;

            switch (exportMode)
            {
                case ExportMode.SelectedCell:
                    if (CurrentColumn != null && CurrentItem != null)
                    {
                        // Uses CurrentColumn and CurrentItem, the cell with focus, not the
                        // selected rows.
                        clipBoardText = GetCellElement(this.CurrentColumn, this.CurrentItem).GetTextRepresentation();
                    }

                    break;

                case ExportMode.SelectedRows:
                    clipBoardText = ExportableDataGrid.GetCSVForRows(this, true, true, '\t', '"', "|");
                    break;

                // Covers ExportMode.All: every item in ItemsSource, in source order.
                default:
                    clipBoardText = ExportableDataGrid.GetCSVForRows(this, false, true, '\t', '"', "|");
                    break;
            }

            if (clipBoardText != null)
            {
                Clipboard.SetText(clipBoardText);
            }
        }

        /// <summary>
        /// Works on any DataGrid, not only this class. It exports the visible columns whose
        /// GridViewContextMenuBehavior.IsExportable value is true, ordered by DisplayIndex so the
        /// text matches the on-screen column order rather than the Columns collection.
        /// </summary>
        public static string GetCSVForRows(DataGrid dg, bool selectedOnly, bool exportHeader, char columnSeparator, char? enclosingChar, string newLineReplacement)
        {
            StringBuilder sb = new StringBuilder();

            // Rows are written in the order of SelectedItems or ItemsSource. A null source yields
            // an empty string.
            IEnumerable items = selectedOnly ? dg.SelectedItems : dg.ItemsSource;

            if (items != null)
            {
                // Keyed by DisplayIndex, which the DataGrid keeps unique per column. The attached
                // property value is cast straight to bool.
                Dictionary<int, DataGridColumn> displayIndexToColumn = dg.Columns.Where((column) => column.Visibility == Visibility.Visible && (bool)column.GetValue(GridViewContextMenuBehavior.IsExportableProperty)).ToDictionary((column) => column.DisplayIndex, (column) => column);
               
                int[] allDisplayIndices = displayIndexToColumn.Keys.OrderBy((index) => index).ToArray();

                // Without any exportable visible column, nothing is written, not even the header,
                // even when there are rows.
                if (allDisplayIndices.Length > 0)
                {
                    if (exportHeader)
                    {
                        // The header line is written only when column headers are actually shown.
                        if (dg.HeadersVisibility == DataGridHeadersVisibility.All || dg.HeadersVisibility == DataGridHeadersVisibility.Column)
                        {
                            foreach (int index in allDisplayIndices)
                            {
                                DataGridColumn column = displayIndexToColumn[index];
                                object headerValue = column.Header;

                                // A header that is a UIElement contributes its text
                                // representation, any other object its ToString(), and a null
                                // header an empty string.
                                UIElement ui = headerValue as UIElement;

                                string header = string.Empty;

                                if (ui != null)
                                {
                                    header = ui.GetTextRepresentation();
                                }
                                else if (headerValue != null)
                                {
                                    header = headerValue.ToString();
                                }

                                if (enclosingChar != null)
                                {
                                    header = encloseText(header, (char)enclosingChar);
                                }

                                sb.Append(header);
                                sb.Append(columnSeparator);
                            }

                            // Drops the trailing separator: headers A and B build "A\tB\t", which
                            // becomes "A\tB".
                            sb.Remove(sb.Length - 1, 1);
                            sb.Append(Environment.NewLine);
                        }
                    }


                    foreach (object item in items)
                    {

                        foreach (int index in allDisplayIndices)
                        {
                            // A column implementing IExportableDataGridColumn can supply its own
                            // element, and GetCellElement is used only when that returns null.
                            IExportableDataGridColumn interfaceColumn = displayIndexToColumn[index] as IExportableDataGridColumn;
                            DataGridColumn xamGridcolumn = displayIndexToColumn[index];

                            FrameworkElement element = null;
                            if (interfaceColumn != null)
                            {
                                element = interfaceColumn.GetCellElement(item);
                            }

                            if (element == null && xamGridcolumn != null)
                            {
                                element = GetCellElement(xamGridcolumn, item);
                            }
                            string textRepresentation = element.GetTextRepresentation();

                            if (enclosingChar != null)
                            {
                                textRepresentation = encloseText(textRepresentation, (char)enclosingChar);
                            }

                            // Runs after enclosing. First "\n\r", "\r\n" and lone "\r" all become
                            // "\n", then each "\n" is replaced; "a\r\nb" with "|" becomes "a|b"
                            // instead of "a||b".
                            if (!string.IsNullOrEmpty(newLineReplacement))
                            {
                                textRepresentation = textRepresentation.Replace("\n\r", "\n").Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", newLineReplacement);
                            }

                            sb.Append(textRepresentation);
                            sb.Append(columnSeparator);
                        }

                        // Removes the last separator of the row, the same as for the header line.
                        sb.Remove(sb.Length - 1, 1);
                        sb.Append(Environment.NewLine);
                    }

                    // Strips the final line break so the text does not end with an empty line. A
                    // header-only export loses its newline this way too.
                    if (sb.Length > 0)
                    {
                        sb.Remove(sb.Length - Environment.NewLine.Length, Environment.NewLine.Length);
                    }
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Encloses a text and replaces existing enclosing chars within with two enclosing chars.
        /// e.g. encloseText("Du bist so "doof"", '"') returns "Du bist so ""doof""".
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="enclosingChar">The enclosing char.</param>
        /// <returns>The kinda escaped text</returns>
        private static string encloseText(string text, char enclosingChar)
        {
            // Null passes through unchanged. Example: say "hi" with '"' first becomes say ""hi"",
            // and since it then has whitespace and quotes, it is wrapped as "say ""hi""".
            if (text != null)
            {
                text = text.Replace(enclosingChar.ToString(), new string(enclosingChar, 2));
                // Tested after doubling, so any enclosing char originally in the text forces
                // wrapping. Plain text without whitespace, such as abc, stays bare.
                if (text.ContainsWhitespaces() || text.IndexOf(enclosingChar) >= 0)
                {
                    text = enclosingChar.ToString() + text + enclosingChar.ToString();
                }
            }

            return text;
        }

        /// <summary>
        /// Returns a FrameworkElement
        /// </summary>
        /// <param name="column">The column.</param>
        /// <param name="dataItem">The data item.</param>
        private static FrameworkElement GetCellElement(DataGridColumn column, object dataItem)
        {
            // GetCellContent returns the element shown for the item, and it is null, for example,
            // for a row that is not currently generated. In that case a fresh element is built for
            // the item.
            FrameworkElement element = column.GetCellContent(dataItem);

            if (element == null)
            {
                DataGridTemplateColumn templateColumn = column as DataGridTemplateColumn;
                DataGridTextColumn textColumn = column as DataGridTextColumn;

                if (templateColumn != null && templateColumn.CellTemplate != null)
                {
                    // A fresh template instance gets the row item as DataContext, so its bindings
                    // resolve as they would in the grid. A template whose root is not a
                    // FrameworkElement leaves the result null.
                    var templateCol = templateColumn.CellTemplate.LoadContent();
                    element = templateCol as FrameworkElement;
                    if (element != null)
                    {
                        element.DataContext = dataItem;
                    }
                }
                else if (textColumn != null)
                {
                    // Rebuilds the text cell as a TextBlock with the column's ElementStyle and
                    // Binding, so formatting applied by the binding shows up in the exported text.
                    TextBlock tx = new TextBlock();
                    if (textColumn.ElementStyle != null)
                    {
                        tx.Style = textColumn.ElementStyle;
                    }

                    tx.DataContext = dataItem;
                    tx.SetBinding(TextBlock.TextProperty, textColumn.Binding);
                    element = tx;
                }
            }

            // Null for other column types when no element is shown.
            return element;
        }

        #region IPrintable Members

        /// <summary>
        /// Opens a PrintPreviewDialog showing this grid. The print context menu command also ends
        /// up here.
        /// </summary>
        public void Print()
        {
            PrintPreviewDialog prDlg = new PrintPreviewDialog();
            prDlg.SetContent(this, null, null);
            prDlg.ShowDialog();
        }
        #endregion
    }
}
