/*
 * Adds to the standard ListBox a bindable SelectedItemsEx list kept in step with SelectedItems,
 * plus a read-only HasSelectedItems flag. A newly assigned list is pushed into the selection, and
 * each selection change rewrites the list in item order. The selection handler is detached during
 * programmatic changes so the two directions do not feed each other.
 */
using System.Collections;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;

namespace Galtania.Silverlight.Extensions.Controls
{
    public class ExtendedListBox : ListBox
    {
        public static readonly DependencyProperty SelectedItemsExProperty =
            DependencyProperty.Register("SelectedItemsEx", typeof(IList), typeof(ExtendedListBox),
                                        new PropertyMetadata(null, OnSelectedItemsExChanged));

        public IList SelectedItemsEx
        {
            get { return (IList)GetValue(SelectedItemsExProperty); }
            set { SetValue(SelectedItemsExProperty, value); }
        }
        
        private static readonly DependencyProperty HasSelectedItemsProperty =
            DependencyProperty.Register("HasSelectedItems", typeof(bool), typeof(ExtendedListBox), new PropertyMetadata(false));

        public bool HasSelectedItems
        {
            get { return (bool)GetValue(HasSelectedItemsProperty); }
            private set { SetValue(HasSelectedItemsProperty, value); }
        }

        private static void OnSelectedItemsExChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            var c = (ExtendedListBox)o;
            // Detached while the incoming list is copied, since each Add to SelectedItems would
            // raise SelectionChanged and make the handler clear the very list being enumerated.
            c.SelectionChanged -= c.selectionChanged;

            c.SelectedItems.Clear();
            if (c.SelectedItemsEx != null)
            {
                foreach (var item in c.SelectedItemsEx)
                {
                    c.SelectedItems.Add(item);
                }
            }

            c.SelectionChanged += c.selectionChanged;
            c.HasSelectedItems = c.SelectedItems.Count > 0;
        }

        public ExtendedListBox()
        {
            SelectionChanged += selectionChanged;
        }

        private void selectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (SelectedItemsEx != null)
            {
                SelectedItemsEx.Clear();

                // Walks the items rather than SelectedItems so the list follows display order; for
                // example, selecting C and then A among A, B, C gives A, C.
                foreach (var item in ItemsSource ?? Items)
                {
                    if (SelectedItems.Contains(item))
                    {
                        SelectedItemsEx.Add(item);
                    }
                }
            }

            HasSelectedItems = SelectedItems.Count > 0;
        }

        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            // The base update may change the selection as items go; detaching keeps that from
            // rewriting SelectedItemsEx, and the flag is refreshed afterwards.
            SelectionChanged -= selectionChanged;
            base.OnItemsChanged(e);
            SelectionChanged += selectionChanged;
            HasSelectedItems = SelectedItems.Count > 0;
        }
    }
}
