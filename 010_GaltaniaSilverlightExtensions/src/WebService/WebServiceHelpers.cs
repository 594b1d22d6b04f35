/*
 * Declares a cancellable service call that exposes its current state and raises Completed; the
 * state is Active, Cancelled or Completed.
 */
using System;
namespace Galtania.Silverlight.Extensions.WebService
{
    public interface IWebServiceCall
    {
        void Cancel();
        WebServiceCallState State { get; }
        event EventHandler<WebServiceCompletedEventArgs> Completed;
    }

    public enum WebServiceCallState
    {
        Active,
        Cancelled,
        Completed
    }
}
