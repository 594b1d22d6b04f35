/*
 * Null-safe raising of events: a handler field without subscribers is null, and these calls then
 * do nothing.
 */
namespace System
{
    public static class CommonEventExtensions
    {
        public static void RaiseEvent(this EventHandler handler, object sender)
        {
            handler?.Invoke(sender, EventArgs.Empty);
        }

        public static void RaiseEvent<TEventArgs>(this EventHandler<TEventArgs> handler, object sender, TEventArgs e)
        {
            handler?.Invoke(sender, e);
        }
    }
}
