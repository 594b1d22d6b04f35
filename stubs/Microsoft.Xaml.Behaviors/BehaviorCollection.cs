// Stand-in for Microsoft.Xaml.Behaviors, written from this project's callers (010 behaviors and controls).
using System.Collections.ObjectModel;
using System.Windows;

namespace Microsoft.Xaml.Behaviors
{
    /// <summary>The behaviors of one object: adding a behavior attaches it, removing it detaches it.</summary>
    public sealed class BehaviorCollection : ObservableCollection<Behavior>
    {
        private readonly DependencyObject _Owner;

        internal BehaviorCollection(DependencyObject owner)
        {
            _Owner = owner;
        }

        protected override void InsertItem(int index, Behavior item)
        {
            base.InsertItem(index, item);
            item.Attach(_Owner);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Detach();
            base.RemoveItem(index);
        }
    }
}
