/*
 * Turns Silverlight UI elements into plain display text, and walks the visual tree for ancestry
 * checks and typed DataContext lookup. GetTextRepresentation is the hub: it re-assigns existing
 * bindings so values are re-read, picks a branch by control type, and reads that control's
 * displayed value. It recurses into panel children, a border's child and content, and renders
 * items and content through getTextFromDataTemplate, which can itself call back into
 * GetTextRepresentation. An empty result falls back to GetTextFromTooltip, which may recurse again
 * when the tooltip is an element. The parent checks and DataContextOfType all climb by
 * VisualTreeHelper.GetParent until it returns null.
 */
namespace Galtania.Silverlight.Extensions.TypeExtensions
{
    using System;
    using System.Collections;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Media;

    /// <summary>
    /// Erweiterung von <see cref="UIElement"/>
    /// </summary>
    public static class UIElementExtensions
    {
        /// <summary>
        /// Holt den Text von einem <see cref="DataTemplate"/>
        /// </summary>
        /// <param name="dataTemplate">Aktuellen <see cref="DataTemplate"/></param>
        /// <param name="data">Aktuelle Daten</param>
        /// <returns>Text vom Template</returns>
        private static string getTextFromDataTemplate(DataTemplate dataTemplate, object data)
        {
            // Stays empty when there is neither usable data nor a template root to read from.
            var text = string.Empty;

            // Without a template, an element is converted recursively, any other non-null data
            // uses ToString, and null data yields an empty string.
            if (dataTemplate == null)
            {
                // Not template.
                if (data is UIElement uiElement)
                {
                    text = uiElement.GetTextRepresentation();
                }
                else if (data != null)
                {
                    text = data.ToString();
                }
            }
            else
            {
                // LoadContent builds a new element tree from the template. Its root only gets the
                // item as DataContext when it is a FrameworkElement, so its bindings resolve
                // against the item before the text is read. A root of any other kind gives an
                // empty string.
                if (dataTemplate.LoadContent() is FrameworkElement newItem)
                {
                    newItem.DataContext = data;
                    text = newItem.GetTextRepresentation();
                }
            }

            return text;
        }

        private const string STR_Nein = "Nein";

        private const string STR_UNKNOWN = "?";

        private const string STR_Ja = "Ja";

        /// <summary>
        /// Gets the text representation.
        /// </summary>
        /// <param name="booleanValue">The boolean value.</param>
        public static string GetTextRepresentation(this Boolean? booleanValue)
        {
            // Comparing a nullable to true or false is false for null, so a null value falls
            // through to STR_UNKNOWN: true gives "Ja", false "Nein", null "?".
            if (booleanValue == true)
            {
                return STR_Ja;
            }
            else if (booleanValue == false)
            {
                return STR_Nein;
            }

            return STR_UNKNOWN;
        }

        /// <summary>
        /// Holt den text der angezeigt wird.
        /// </summary>
        /// <param name="uiElement">Aktuelles <see cref="UIElement"/></param>
        /// <returns>Anzuzeigender <see cref="string"/></returns>
        public static string GetTextRepresentation(this UIElement uiElement)
        {
            var text = string.Empty;

            // The Visibility binding is re-applied first, so the visibility check below sees the
            // current source value rather than a stale one.
            if (uiElement is FrameworkElement frameworkElement)
            {
                // Reset in case assigned.
                var bind = frameworkElement.GetBindingExpression(UIElement.VisibilityProperty);
                if (bind != null)
                {
                    // Re-assigning the expression's own ParentBinding to the same property
                    // replaces the binding expression, which makes it read its source again. The
                    // same pattern precedes each value read below.
                    frameworkElement.SetBinding(UIElement.VisibilityProperty, bind.ParentBinding);
                }
            }

            // A non-visible element yields no text from its own content, and the tooltip fallback
            // below is skipped for it too.
            if (uiElement.Visibility == Visibility.Visible)
            {
                // Branch order matters: Selector derives from ItemsControl and CheckBox from
                // ContentControl, so each must be tested before its base class, or it would take
                // the more general branch.
                if (uiElement is TextBox textBox)
                {
                    var bind = textBox.GetBindingExpression(TextBox.TextProperty);
                    if (bind != null)
                    {
                        textBox.SetBinding(TextBox.TextProperty, bind.ParentBinding);
                    }

                    text = textBox.Text;
                }
                else if (uiElement is TextBlock textBlock)
                {
                    var bind = textBlock.GetBindingExpression(TextBlock.TextProperty);
                    if (bind != null)
                    {
                        textBlock.SetBinding(TextBlock.TextProperty, bind.ParentBinding);
                    }

                    text = textBlock.Text;
                }
                else if (uiElement is Selector comboBox)
                {
                    var bind = comboBox.GetBindingExpression(Selector.SelectedItemProperty);
                    if (bind != null)
                    {
                        comboBox.SetBinding(Selector.SelectedItemProperty, bind.ParentBinding);
                    }

                    // The selected item is rendered with ToString only; the control's ItemTemplate
                    // is not used here.
                    object selectedItem = comboBox.SelectedItem;
                    if (selectedItem != null)
                    {
                        text = selectedItem.ToString();
                    }
                }
                else if (uiElement is ItemsControl itemsElement)
                {
                    DataTemplate dataTemplate = itemsElement.ItemTemplate;

                    var bind = itemsElement.GetBindingExpression(ItemsControl.ItemsSourceProperty);
                    if (bind != null)
                    {
                        itemsElement.SetBinding(ItemsControl.ItemsSourceProperty, bind.ParentBinding);
                    }

                    // ItemsSource is preferred; only when it is unset are the directly added Items
                    // enumerated.
                    IEnumerable collection = itemsElement.ItemsSource;
                    if (collection == null)
                    {
                        collection = itemsElement.Items;
                    }

                    // Each item goes through the item template, empty results are dropped, and the
                    // rest are joined by newlines. For example, items giving "A", "" and "B"
                    // produce "A\nB".
                    foreach (var item in collection)
                    {
                        var textItem = getTextFromDataTemplate(dataTemplate, item);

                        if (!string.IsNullOrEmpty(textItem))
                        {
                            if (!string.IsNullOrEmpty(text))
                            {
                                text += "\n";
                            }

                            text += textItem;
                        }
                    }
                }
                else if (uiElement is CheckBox checkBox)
                {
                    var bind = checkBox.GetBindingExpression(ToggleButton.IsCheckedProperty);
                    if (bind != null)
                    {
                        checkBox.SetBinding(ToggleButton.IsCheckedProperty, bind.ParentBinding);
                    }

                    // IsChecked is a nullable bool, so an indeterminate check box yields "?".
                    text = checkBox.IsChecked.GetTextRepresentation();
                }
                else if (uiElement is ContentPresenter || uiElement is ContentControl)
                {
                    // ContentPresenter and ContentControl are handled in separate branches that
                    // each read their own Content and ContentTemplate. DataContext is re-bound
                    // before Content because a Content binding without an explicit source resolves
                    // against the DataContext.
                    object contentObject;
                    DataTemplate dataTemplate;

                    if (uiElement is ContentPresenter contentPresenter)
                    {
                        var bind = contentPresenter.GetBindingExpression(ContentPresenter.DataContextProperty);
                        if (bind != null)
                        {
                            contentPresenter.SetBinding(ContentPresenter.DataContextProperty, bind.ParentBinding);
                        }

                        bind = contentPresenter.GetBindingExpression(ContentPresenter.ContentProperty);
                        if (bind != null)
                        {
                            contentPresenter.SetBinding(ContentPresenter.ContentProperty, bind.ParentBinding);
                        }

                        contentObject = contentPresenter.Content;
                        dataTemplate = contentPresenter.ContentTemplate;
                    }
                    else
                    {
                        var contentControl = (ContentControl)uiElement;
                        var bind = contentControl.GetBindingExpression(ContentControl.DataContextProperty);
                        if (bind != null)
                        {
                            contentControl.SetBinding(ContentControl.DataContextProperty, bind.ParentBinding);
                        }

                        bind = contentControl.GetBindingExpression(ContentControl.ContentProperty);
                        if (bind != null)
                        {
                            contentControl.SetBinding(ContentControl.ContentProperty, bind.ParentBinding);
                        }

                        contentObject = contentControl.Content;
                        dataTemplate = contentControl.ContentTemplate;
                    }

                    // Content with no template goes down the helper's non-template path, so
                    // element content is converted recursively and other objects use ToString.
                    text = getTextFromDataTemplate(dataTemplate, contentObject);
                }
                else if (uiElement is Panel panel)
                {
                    // Visible children's texts are joined by a single space, and empty ones are
                    // skipped. For example, TextBlocks "Name", collapsed, "Smith" give "Name
                    // Smith".
                    foreach (UIElement child in panel.Children)
                    {
                        var childText = child.GetTextRepresentation();

                        if (!string.IsNullOrEmpty(childText))
                        {
                            if (!string.IsNullOrEmpty(text))
                            {
                                text += " ";
                            }

                            text += childText;
                        }
                    }
                }
                else if (uiElement is Border border)
                {
                    // A border without a child leaves the text empty, which then triggers the
                    // tooltip fallback.
                    UIElement child = border.Child;
                    if (child != null)
                    {
                        text = child.GetTextRepresentation();
                    }
                }
                else if (uiElement is Telerik.Windows.Controls.GridView.LookupElement lookupElement)
                {
                    // The selected value wins over the element's Text, which is only used when
                    // nothing is selected.
                    var selectedValue = lookupElement.SelectedValue;
                    if (selectedValue != null)
                    {
                        text = selectedValue.ToString();
                    }
                    else
                    {
                        text = lookupElement.Text;
                    }
                }
                else if (uiElement is Telerik.Windows.Controls.Barcode.BarcodeBase barcodeBase)
                {
                    text = barcodeBase.Text;
                }
            }

            // Whitespace-only text also counts as empty here, so an element showing only blanks
            // reports its tooltip instead. The visibility is checked again because the branches
            // above were skipped for non-visible elements.
            if (string.IsNullOrWhiteSpace(text) && uiElement.Visibility == Visibility.Visible)
            {
                text = uiElement.GetTextFromTooltip();
            }

            return text;
        }

        /// <summary>
        /// Holt einen Tooltip
        /// </summary>
        /// <param name="uiElement">
        /// Aktuelles <see cref="UIElement" />
        /// </param>
        /// <returns>
        /// <see cref="UIElement" /> Tooltip in Text transformieren
        /// </returns>
        public static string GetTextFromTooltip(this UIElement uiElement)
        {
            var text = string.Empty;
            // A null element yields an empty string rather than throwing.
            if (uiElement != null)
            {
                var toolTip = ToolTipService.GetToolTip(uiElement);
                // A tooltip may be an element, which is converted with the same rules as any other
                // element (including its own tooltip fallback), or any other object, which is
                // converted with ToString.
                if (toolTip is UIElement uiElementTooltip)
                {
                    text = uiElementTooltip.GetTextRepresentation();
                }
                else if (toolTip != null)
                {
                    text = toolTip.ToString();
                }
            }

            return text;
        }

        /// <summary>
        /// Prüft ob ein Element ein visueller Parent von child ist
        /// </summary>
        /// <param name="parent">
        /// Parent-<see cref="DependencyObject" />
        /// </param>
        /// <param name="child">
        /// Child-<see cref="DependencyObject" />
        /// </param>
        /// <returns>ist child ein Child von parent</returns>
        public static bool IsVisualParentOf(this DependencyObject parent, DependencyObject child)
        {
            // Null on either side means no relation can exist, so false is returned.
            if (parent == null || child == null)
            {
                return false;
            }

            // The walk starts at the child's parent, so an element is never reported as its own
            // parent: IsVisualParentOf(x, x) is false.
            var currentParentElement = VisualTreeHelper.GetParent(child);
            while (currentParentElement != null)
            {
                // Parents are matched by reference; the loop ends at the root, whose parent is
                // null.
                if (currentParentElement == parent)
                {
                    return true;
                }

                currentParentElement = VisualTreeHelper.GetParent(currentParentElement);
            }

            return false;
        }

        /// <summary>
        /// Prüft ob ein Element ein Parent von child ist
        /// </summary>
        /// <param name="parent">
        /// Parent-<see cref="DependencyObject" />
        /// </param>
        /// <param name="child">
        /// Child-<see cref="DependencyObject" />
        /// </param>
        /// <returns>ist child ein Child von parent</returns>
        public static bool IsParentOf(this DependencyObject parent, DependencyObject child)
        {
            if (parent == null || child == null)
            {
                return false;
            }

            var currentParentElement = VisualTreeHelper.GetParent(child);
            while (currentParentElement != null)
            {
                if (currentParentElement == parent)
                {
                    return true;
                }

                // When the visual chain ends, the logical FrameworkElement.Parent is used instead.
                // This lets the walk continue through elements that have a logical parent but no
                // visual one, which IsVisualParentOf cannot do.
                var nextParentElement = VisualTreeHelper.GetParent(currentParentElement);

                if (nextParentElement == null && currentParentElement is FrameworkElement currentParentAsFrameworkElement)
                {
                    nextParentElement = currentParentAsFrameworkElement.Parent;
                }

                currentParentElement = nextParentElement;
            }

            return false;
        }

        /// <summary>
        /// Gets DataContext of the specified type.
        /// </summary>
        /// <typeparam name="T">Type of the DataContext.</typeparam>
        /// <param name="element">Element.</param>
        /// <returns>The DataContext of the specified type or null.</returns>
        public static T DataContextOfType<T>(this FrameworkElement element)
            where T : class
        {
            // A null element returns null, since there is no DataContext to read.
            if (element == null)
            {
                return null;
            }

            // The element itself is checked before its ancestors, and the first DataContext that
            // is a T wins. A null DataContext never matches, so the search moves on upward.
            do
            {
                if (element.DataContext is T dataContext)
                {
                    return dataContext;
                }

                // The walk also stops at the first visual parent that is not a FrameworkElement,
                // because the as cast yields null there.
                element = VisualTreeHelper.GetParent(element) as FrameworkElement;
            }
            while (element != null);

            return null;
        }
    }
}
