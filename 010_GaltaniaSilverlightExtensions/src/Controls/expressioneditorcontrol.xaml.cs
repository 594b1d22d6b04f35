/*
 * Lets a user build a formula in a rich text box, where parameters appear as angle-bracket
 * placeholders such as <x>, by typing, by double-clicking list items, or by dragging list items or
 * grid column headers onto the box. Clicks and drags inside the box select the whole placeholder
 * under the pointer so the next insertion replaces it. insertFormula then trims redundant edge
 * placeholders and selects the next placeholder at or after the insertion point. Every character
 * lookup works by moving the box's selection, so callers save and restore it or reset it
 * afterwards. The Formula property pushes text into the box, while UpdateFormula must be called to
 * copy edits back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Controls;
using Telerik.Windows.DragDrop;
using System.Windows.Input;
using Telerik.Windows.DragDrop.Behaviors;
using System.Windows.Documents;
using Telerik.Windows.Data;
using System.Text.RegularExpressions;
using DragEventHandler = Telerik.Windows.DragDrop.DragEventHandler;
using DragEventArgs = Telerik.Windows.DragDrop.DragEventArgs;

namespace Galtania.Silverlight.Extensions.Controls
{
    public partial class ExpressionEditorControl : UserControl
    {
        /// <summary>
        /// Registered with no default; the constructor gives each instance its own collection, and
        /// the private setter keeps outside code from replacing it.
        /// </summary>
        private static readonly DependencyProperty FormulaTreeItemsProperty =
            DependencyProperty.Register("FormulaTreeItems", typeof(IList<FormulaTreeItem>), typeof(ExpressionEditorControl), null);

        public ExpressionEditorControl()
        {
            InitializeComponent();
            FormulaTreeItems = new ExtendedObservableCollection<FormulaTreeItem>();
            // Drag-over moves the selection onto the placeholder under the pointer; the preview
            // drop inserts the dropped text there.
            DragDropManager.AddDragOverHandler(rtbFormula, new DragEventHandler(rtbFormula_DragOver));
            DragDropManager.AddPreviewDropHandler(rtbFormula, new DragEventHandler(rtbFormula_PreviewDrop));
            // Registered on the whole control, but OnDragInitialize only starts a drag from a
            // ListBoxItem.
            DragDropManager.AddDragInitializeHandler(this, OnDragInitialize);
            // The trailing true makes these handlers run even after the text box or list has
            // already marked the mouse-down as handled.
            rtbFormula.AddHandler(MouseLeftButtonDownEvent, new MouseButtonEventHandler(rtbFormula_MouseLeftButtonDown), true);
            lbFormulaItems.AddHandler(MouseLeftButtonDownEvent, new MouseButtonEventHandler(lbFormulaItems_MouseLeftButtonDown), true);
        }

        public IList<FormulaTreeItem> FormulaTreeItems
        {
            get
            {
                return (IList<FormulaTreeItem>)GetValue(FormulaTreeItemsProperty);
            }
            private set
            {
                SetValue(FormulaTreeItemsProperty, value);
            }
        }

        public static readonly DependencyProperty ErrorProperty =
            DependencyProperty.Register("Error", typeof(string), typeof(ExpressionEditorControl),
                                        new PropertyMetadata(null));

        public string Error
        {
            get { return (string)GetValue(ErrorProperty); }
            set { SetValue(ErrorProperty, value); }
        }

        public static readonly DependencyProperty FormulaProperty =
            DependencyProperty.Register("Formula", typeof(string), typeof(ExpressionEditorControl),
                                        new PropertyMetadata(OnFormulaChanged));

        public string Formula
        {
            get { return (string)GetValue(FormulaProperty); }
            set { SetValue(FormulaProperty, value); }
        }

        private static void OnFormulaChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            ((ExpressionEditorControl)o).OnFormulaChanged();
        }

        /// <summary>
        /// Replaces the whole text through a select-all so the box mirrors Formula; it does not
        /// write Formula back, so no change loop arises.
        /// </summary>
        void OnFormulaChanged()
        {
            rtbFormula.SelectAll();
            rtbFormula.Selection.Text = Formula;
        }

        /// <summary>
        /// Edits in the box are not pushed to Formula automatically, so callers run this to copy
        /// them back; setting Formula then fires OnFormulaChanged, which rewrites the same text
        /// into the box.
        /// </summary>
        public void UpdateFormula()
        {
            rtbFormula.SelectAll();
            this.Formula = rtbFormula.Selection.Text;
        }

        /// <summary>
        /// Selects the placeholder around position, brackets included, and returns true; otherwise
        /// restores the prior selection, which the character scans overwrite, and returns false.
        /// Example: in a&lt;bc&gt;d with position between b and c, the backward scan returns the
        /// point before &lt; and the forward scan the point after &gt;, whose offsets differ by 4,
        /// so &lt;bc&gt; is selected; an empty &lt;&gt; pair differs by exactly 2 and is not
        /// selected.
        /// </summary>
        private bool selectPlaceHolder(TextPointer position)
        {
            var start = rtbFormula.Selection.Start;
            var end = rtbFormula.Selection.End;
            var leftPosition = FindNextCharPosition(rtbFormula, position, '<', '>', LogicalDirection.Backward);
            var rightPosition = FindNextCharPosition(rtbFormula, position, '>', '<', LogicalDirection.Forward);
            if (leftPosition != null && rightPosition != null &&
                GetOffset(rtbFormula, rightPosition) - GetOffset(rtbFormula, leftPosition) != 2)
            {
                rtbFormula.Selection.Select(leftPosition, rightPosition);
                return true;
            }
            else
            {
                rtbFormula.Selection.Select(start, end);
                return false;
            }
        }

        private void rtbFormula_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Only single clicks are handled here; double-clicks fall through untouched.
            if (e.ClickCount != 1)
            {
                return;
            }
            // A click that leaves just a caret is expanded into the surrounding placeholder, if
            // there is one, and the event is marked handled.
            if (string.IsNullOrEmpty(rtbFormula.Selection.Text))
            {
                selectPlaceHolder(rtbFormula.Selection.Start);
                e.Handled = true;
            }
        }

        private void lbFormulaItems_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A double-click inserts the selected item's Formula at the selection.
            if (e.ClickCount != 2)
            {
                return;
            }
            var selectedItem = (FormulaItem)lbFormulaItems.SelectedItem;
            if (selectedItem != null)
            {
                // At the very end of the text the forward scan for > has nothing to read, so the
                // search starts one position back, letting a trailing placeholder be found and
                // replaced.
                if (string.IsNullOrEmpty(rtbFormula.Selection.Text) &&
                    rtbFormula.Selection.End.GetNextInsertionPosition(LogicalDirection.Forward) == null)
                {
                    selectPlaceHolder(rtbFormula.Selection.Start.GetNextInsertionPosition(LogicalDirection.Backward));
                }
                insertFormula(selectedItem.Formula);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Its content is both the payload and the drag visual, and the drop handler inserts its
        /// ToString text.
        /// </summary>
        protected virtual void OnDragInitialize(object sender, DragInitializeEventArgs e)
        {
            var item = e.OriginalSource as ListBoxItem;
            if (item != null)
            {
                e.Data = item.Content;
                e.DragVisual = item.Content;
                e.AllowedEffects = DragDropEffects.Move;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Moves the selection to the placeholder under the drag pointer so the drop replaces it,
        /// or collapses it to a caret at the pointer. It mirrors selectPlaceHolder, including the
        /// one-step-back search at the end of the text, but falls back to the pointer rather than
        /// the previous selection.
        /// </summary>
        private void UpdateCaret(TextPointer textPointer)
        {
            TextPointer position1;
            TextPointer position2;
            if (textPointer.GetNextInsertionPosition(LogicalDirection.Forward) == null)
            {
                if (selectPlaceHolder(textPointer.GetNextInsertionPosition(LogicalDirection.Backward)))
                {
                    position1 = rtbFormula.Selection.Start;
                    position2 = rtbFormula.Selection.End;
                }
                else
                {
                    position1 = textPointer;
                    position2 = textPointer;
                }
             }
            else
            {
                position1 = FindNextCharPosition(rtbFormula, textPointer, '<', '>', LogicalDirection.Backward);
                position2 = FindNextCharPosition(rtbFormula, textPointer, '>', '<', LogicalDirection.Forward);
                if (position1 == null || position2 == null ||
                    GetOffset(rtbFormula, position2) - GetOffset(rtbFormula, position1) == 2)
                {
                    position1 = textPointer;
                    position2 = textPointer;
                }
            }
            rtbFormula.Focus();
            rtbFormula.Selection.Select(position1, position2);
        }
        /// <summary>
        /// Counts insertion positions from the start of the document until it meets textPointer, so
        /// the cost grows with text length; returns -1 for a null or unreachable pointer. Callers
        /// use only differences between offsets, or re-walk the same count.
        /// </summary>
        private static int GetOffset(RichTextBox rtb, TextPointer textPointer)
        {
            if (textPointer == null)
            {
                return -1;
            }
            var index = 0;
            TextPointer tp = rtb.Document.ContentStart;
            while (tp != null)
            {
                if (tp.CompareTo(textPointer) == 0)
                {
                    return index;
                }
                tp = tp.GetNextInsertionPosition(LogicalDirection.Forward);
                index++;
            }
            return -1;
        }

        /// <summary>
        /// Walks one insertion position at a time in direction and returns the pointer just past
        /// character (before &lt; going backward, after &gt; going forward), or null if
        /// stopCharacter or the end of text comes first. The stop character keeps a caret between
        /// placeholders, as in &lt;a&gt;|&lt;b&gt;, from matching either one.
        /// </summary>
        private static TextPointer FindNextCharPosition(RichTextBox rtb, TextPointer textPointer, Char character, Char stopCharacter,
                                                        LogicalDirection direction)
        {
            var textChar = GetCharAt(rtb, textPointer, direction);
            while (textChar != null)
            {
                textPointer = textPointer.GetNextInsertionPosition(direction);
                if (textChar.Value == character)
                {
                    return textPointer;
                }
                if (textChar.Value == stopCharacter)
                {
                    return null;
                }
                textChar = GetCharAt(rtb, textPointer, direction);
            }
            return null;
        }

        /// <summary>
        /// Reads the single character between textPointer and its next insertion position by
        /// selecting that range and taking the first character of the selection text, so every call
        /// replaces the box's selection. Returns null for a null pointer or at either end of the
        /// text.
        /// </summary>
        private static Char? GetCharAt(RichTextBox rtb, TextPointer textPointer, LogicalDirection direction)
        {
            if (textPointer == null)
            {
                return null;
            }
            var nextPointer = textPointer.GetNextInsertionPosition(direction);
            if (nextPointer == null)
            {
                return null;
            }
            rtb.Selection.Select(textPointer, nextPointer);
            return rtb.Selection.Text.FirstOrDefault();
        }

        private void rtbFormula_DragOver(object sender, DragEventArgs e)
        {
            // The mouse point is mapped to a text pointer in the box, and Effects is set to
            // whatever the source allows so the drop is accepted.
            var point = e.GetPosition(rtbFormula);
            var dragPointer = rtbFormula.GetPositionFromPoint(point, true);
            UpdateCaret(dragPointer);
            e.Effects = e.AllowedEffects;
            e.Handled = true;
        }

        private void rtbFormula_PreviewDrop(object sender, DragEventArgs e)
        {
            // Dragged grid column headers arrive as a Telerik payload and become [Header]; any
            // other data is inserted as its ToString text. An empty result is ignored and the
            // event left unhandled.
            var payload = e.Data as IDragPayload;
            String formula = null;
            if (payload != null && payload.GetDataPresent("DraggedCell"))
            {
                var source = payload.GetData("DraggedCell") as GridViewHeaderCell;
                if (source != null)
                {
                    // Invariant culture keeps the header's formatting independent of the user's
                    // locale.
                    formula = string.Format(System.Globalization.CultureInfo.InvariantCulture, "[{0}]", source.Column.Header);
                }
            }
            else if (e.Data != null)
            {
                formula = e.Data.ToString();
            }
            if (!string.IsNullOrEmpty(formula))
            {
                insertFormula(formula);
                e.Effects = e.AllowedEffects;
                e.Handled = true;
            }
        }
 
        /// <summary>
        /// Match a placeholder of word characters, hyphens and spaces in angle brackets at the very
        /// start or very end of a formula.
        /// </summary>
        private readonly Regex _PlaceHolderStartRegex = new Regex("^<[\\w\\- ]+>", RegexOptions.Singleline);
        private readonly Regex _PlaceHolderEndRegex = new Regex("<[\\w\\- ]+>$", RegexOptions.Singleline);

        /// <summary>
        /// Inserts formula over the current selection, then selects the first non-empty placeholder
        /// found scanning forward from the insertion point, which can lie in text that already
        /// followed it.
        /// </summary>
        private void insertFormula(String formula)
        {
            // With only a caret, an edge placeholder is dropped if text already sits on that side.
            // Example: inserting <value> + <value> mid-text leaves just " + ", while at the very
            // start of the text the leading <value> stays.
            if (string.IsNullOrEmpty(rtbFormula.Selection.Text))
            {
                var matchStart = _PlaceHolderStartRegex.Match(formula);
                if (matchStart.Success &&
                    rtbFormula.Selection.Start.GetNextInsertionPosition(LogicalDirection.Backward) != null)
                {
                    formula = formula.Substring(matchStart.Length);
                }
                var matchEnd = this._PlaceHolderEndRegex.Match(formula);
                if (matchEnd.Success &&
                    rtbFormula.Selection.End.GetNextInsertionPosition(LogicalDirection.Forward) != null)
                {
                    formula = formula.Substring(0, formula.Length - matchEnd.Length);
                }
            }
            // The offset, taken before the text changes, is re-walked from the document start to
            // find where the inserted text begins.
            var offset = GetOffset(rtbFormula, rtbFormula.Selection.Start);
            rtbFormula.Selection.Text = formula;
            var textPointer = rtbFormula.Document.ContentStart;
            for (var i = 0; i < offset && textPointer != null; i++)
            {
                textPointer = textPointer.GetNextInsertionPosition(LogicalDirection.Forward);
            }
            // The forward < search returns the point after <, so an empty <> pair is 1 apart and
            // the loop skips past it.
            textPointer = FindNextCharPosition(rtbFormula, textPointer, '<', '>', LogicalDirection.Forward);
            var position2 = FindNextCharPosition(rtbFormula, textPointer, '>', '<', LogicalDirection.Forward);
            while (textPointer != null && position2 != null &&
                   GetOffset(rtbFormula, position2) - GetOffset(rtbFormula, textPointer) == 1)
            {
                textPointer = FindNextCharPosition(rtbFormula, position2, '<', '>', LogicalDirection.Forward);
                position2 = FindNextCharPosition(rtbFormula, textPointer, '>', '<', LogicalDirection.Forward);
            }
            if (textPointer != null && position2 != null)
            {
                // Steps back over < so the selection includes both brackets.
                textPointer = textPointer.GetNextInsertionPosition(LogicalDirection.Backward);
                rtbFormula.Selection.Select(textPointer, position2);
            }
            else
            {
                rtbFormula.Selection.Select(rtbFormula.Selection.End, rtbFormula.Selection.End);
            }
        }

        private void tvFormulaTreeItems_ItemPrepared(object sender, RadTreeViewItemPreparedEventArgs e)
        {
            var item = e.PreparedItem;
            // Every tree item is expanded as it is prepared, so the tree opens fully expanded.
            item.IsExpanded = true;
        }  

        private void lbFormulaItems_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Resets the list's scroll position whenever its data context changes, if a
            // ScrollViewer is found inside it.
            var scrollViewer = lbFormulaItems.FindChildByType<ScrollViewer>();
            if (scrollViewer != null)
            {
                scrollViewer.ScrollToTop();
            }
        }
    }
}
