/*
 * Wraps the completion of an asynchronous web service call. The object is converted to an
 * EventHandler<T> and attached to a client's completed event. On completion it acts only while its
 * state is Active and the event's UserState is this call's token: it detaches the handler if a
 * detach delegate was given, marks the call Completed, calls the handler and raises Completed.
 * Cancel marks the call Cancelled and builds a cancelled T by reflection for the same handler.
 * Every read and change of the state happens under one lock.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace Galtania.Silverlight.Extensions.WebService
{
    public class WebServiceCompletedEventArgs : EventArgs
    {
        private readonly WebServiceCallState newState;

        public WebServiceCompletedEventArgs(WebServiceCallState newState)
        {
            this.newState = newState;
        }

        public WebServiceCallState NewState => newState;
    }

    public class WebServiceCall<T> : IWebServiceCall
        where T : AsyncCompletedEventArgs
    {
        protected object _UserState;
        protected EventHandler<T> _Handler;
        protected Action<object, EventHandler<T>> _DetachEventHandler;
        readonly object _LockObject = new();
        protected WebServiceCallState _State;

        public WebServiceCall(EventHandler<T> handler)
            : this(handler, null, null)
        {
        }

        public WebServiceCall(EventHandler<T> handler, Action<object, EventHandler<T>> detachEventHandler)
            : this(handler, detachEventHandler, null)
        {
        }

        public WebServiceCall(EventHandler<T> handler, object userState)
            : this(handler, null, userState)
        {
        }

        public WebServiceCall(EventHandler<T> handler, Action<object, EventHandler<T>> detachEventHandler, object userState)
        {
            // The token compared with e.UserState in callCompleted. With no userState, the call
            // object itself serves as the token.
            _UserState = userState ?? this;
            _DetachEventHandler = detachEventHandler;
            _Handler = handler;
        }

        public object UserState => _UserState;

        public WebServiceCallState State
        {
            get
            {
                lock (_LockObject)
                {
                    return _State;
                }
            }
        }

        public static implicit operator EventHandler<T>(WebServiceCall<T> call)
        {
            return call.callCompleted;
        }

        public EventHandler<T> ToEventHandler()
        {
            return callCompleted;
        }

        void callCompleted(object sender, T e)
        {
            lock (_LockObject)
            {
                // This is a reference comparison, so events for other calls that share the same
                // completed event are ignored while this call is Active.
                if (_State == WebServiceCallState.Active && _UserState == e.UserState)
                {
                    _DetachEventHandler?.Invoke(sender, this);

                    _State = WebServiceCallState.Completed;
                    // The handler and the Completed event run while the lock is held.
                    _Handler?.Invoke(this, e);

                    Completed.RaiseEvent(this, new WebServiceCompletedEventArgs(_State));
                }
                else if(_State != WebServiceCallState.Active)
                {
                    _DetachEventHandler?.Invoke(sender, this);
                }
            }
        }

        public void Cancel()
        {
            lock (_LockObject)
            {
                if (_State == WebServiceCallState.Active)
                {
                    _State = WebServiceCallState.Cancelled;
                    // T must declare a public constructor taking (object[], Exception, bool,
                    // object). It is called with no results, no error, cancelled set to true, and
                    // the call's token.
                    ConstructorInfo ctor = typeof(T).GetConstructor(new[] { typeof(object[]), typeof(Exception), typeof(bool), typeof(object) });
                    T arg = (T)ctor.Invoke(new object[] { null, null, true, _UserState });
                    _Handler?.Invoke(this, arg);
                    Completed.RaiseEvent(this, new WebServiceCompletedEventArgs(_State));
                }
            }
        }

        public event EventHandler<WebServiceCompletedEventArgs> Completed;
    }
}
