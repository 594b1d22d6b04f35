using System;

namespace Galtania.Framework.Windows.MVVM
{
    /// <summary>
    /// Ereignisdaten, die einen Wert tragen.
    /// </summary>
    public class EventArgs<T> : EventArgs
    {
        public EventArgs(T data)
        {
            Data = data;
        }

        public T Data { get; }
    }

    public delegate void DataEventHandler<T>(object sender, EventArgs<T> e);

    public static class DataEventHandlerExtensions
    {
        /// <summary>
        /// Löst das Ereignis aus, wenn es Abonnenten hat.
        /// </summary>
        public static void RaiseEvent<T>(this DataEventHandler<T> handler, object sender, T data)
        {
            handler?.Invoke(sender, new EventArgs<T>(data));
        }
    }
}
