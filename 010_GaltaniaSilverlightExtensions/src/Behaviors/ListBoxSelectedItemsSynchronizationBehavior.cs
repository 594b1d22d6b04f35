/*
 * Keeps a ListBox's selection and a bound collection mirroring each other in both directions. A
 * change on either side replaces the other side's whole contents with a copy of its own. Both
 * event subscriptions are detached during the copy so it does not bounce back. The list box is
 * hooked when the behavior attaches, and the collection is hooked when it is assigned to
 * SelectedItems.
 */
using System.Collections;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Xaml.Behaviors;

namespace Galtania.Silverlight.Extensions.Behaviors
{
    public class ListBoxSelectedItemsSynchronizationBehavior : Behavior<ListBox>
    {
       

        /// <summary>
        /// The bound value only needs to raise change notifications, but it is read as an IList
        /// when items are copied, so a non-IList collection is never read or written.
        /// </summary>
        public static readonly DependencyProperty SelectedItemsProperty =
            DependencyProperty.Register("SelectedItems",
            typeof(INotifyCollectionChanged), typeof(ListBoxSelectedItemsSynchronizationBehavior),
            new PropertyMetadata(OnSelectedItemsPropertyChanged));

        public INotifyCollectionChanged SelectedItems
        {
            get { return (INotifyCollectionChanged)GetValue(SelectedItemsProperty); }
            set { SetValue(SelectedItemsProperty, value); }
        }


        /// <summary>
        /// Only the newly assigned collection is subscribed; a null new value leaves nothing to
        /// hook.
        /// </summary>
        private static void OnSelectedItemsPropertyChanged(DependencyObject o,
            DependencyPropertyChangedEventArgs e)
        {
            var oldSelectedItemsCollection = e.OldValue as INotifyCollectionChanged;
            if (oldSelectedItemsCollection != null)
            {
                oldSelectedItemsCollection.CollectionChanged -=
                   ((ListBoxSelectedItemsSynchronizationBehavior)o).contextSelectedItems_CollectionChanged;
            }
            var newSelectedItemsCollection = e.NewValue as INotifyCollectionChanged;
            if (newSelectedItemsCollection != null)
            {
                newSelectedItemsCollection.CollectionChanged +=
                   ((ListBoxSelectedItemsSynchronizationBehavior)o).contextSelectedItems_CollectionChanged;
            }
        }

        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.SelectionChanged += listBox_SelectionChanged;
        }

        /// <summary>
        /// Both handlers are detached first because Transfer clears and refills the target, and
        /// each of those changes would otherwise fire the opposite handler mid-copy.
        /// </summary>
        void contextSelectedItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (AssociatedObject == null) return;
            unsubscribeFromEvents();
            Transfer(SelectedItems as IList, AssociatedObject.SelectedItems);
            SubscribeToEvents();
        }

        private void listBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            unsubscribeFromEvents();
            Transfer(AssociatedObject.SelectedItems, SelectedItems as IList);
            SubscribeToEvents();
        }

        private void SubscribeToEvents()
        {
            AssociatedObject.SelectionChanged += listBox_SelectionChanged;
            if (SelectedItems != null)
            {
                SelectedItems.CollectionChanged += contextSelectedItems_CollectionChanged;
            }
        }

        private void unsubscribeFromEvents()
        {
            AssociatedObject.SelectionChanged -=
                listBox_SelectionChanged;
            if (SelectedItems != null)
            {
                SelectedItems.CollectionChanged -= contextSelectedItems_CollectionChanged;
            }
        }

        /// <summary>
        /// A null on either side makes this a no-op; otherwise the target ends with exactly the
        /// source items in source order, e.g. source [B, C] over target [A] gives [B, C].
        /// </summary>
        private static void Transfer(IList source, IList target)
        {
            if (source == null || target == null) return;
            target.Clear();
            foreach (var item in source)
            {
                target.Add(item);
            }
        }
    }
}
