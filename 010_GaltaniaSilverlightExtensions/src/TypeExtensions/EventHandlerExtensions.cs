/*
 * Moves a PropertyChanged handler from a property's old value to its new value, so the handler
 * follows whichever object the property currently holds. Null arguments are ignored, and so are
 * values that don't implement INotifyPropertyChanged.
 */
using System.ComponentModel;
using Galtania.Framework.Windows.MVVM;

namespace Galtania.Silverlight.Extensions.TypeExtensions
{
    public static class EventHandlerExtensions
    {
        public static void RegisterForItemChanges(this ExtendedPropertyChangedEventArgs e, PropertyChangedEventHandler handler)
        {
            if (e is null)
            {
                return;
            }

            var oldParameterValueChanged = e.OldValue as INotifyPropertyChanged;
            var newParameterValueChanged = e.NewValue as INotifyPropertyChanged;

            if (oldParameterValueChanged is not null)
            {
                // Unsubscribing before subscribing means that when old and new are the same
                // object, the handler stays attached once.
                oldParameterValueChanged.PropertyChanged -= handler;
            }

            if (newParameterValueChanged is not null)
            {
                newParameterValueChanged.PropertyChanged += handler;
            }
        }
    }
}
