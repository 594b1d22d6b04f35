/*
 * Uses a named mutex built from the application GUID to decide whether this process is the first
 * instance, and carries arguments from later instances to the first one over a named pipe. The
 * constructor tries to take the mutex without waiting. A later instance calls
 * PassArgumentsToFirstInstance, which writes one argument per line to the pipe. The first instance
 * starts a pipe server when its first ArgumentsReceived handler is added, reads each connection's
 * lines, raises the event on a thread-pool thread and then creates a fresh server for the next
 * sender. Dispose stops the server and releases the mutex if this instance holds it.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Galtania.Framework.Windows.MVVM
{
    /// <summary>
    /// Represents a controller that determines if this is the first instance and allows you to listen for arguments.
    /// </summary>
    public sealed class SingleInstanceController : System.IDisposable
    {
        /// <summary>
        /// Kept for the controller's lifetime, so the first instance owns it until Dispose and
        /// every later process's zero-timeout wait keeps failing.
        /// </summary>
        private Mutex _ApplicationMutex;
        /// <summary>
        /// The server currently listening. StopListenForArguments sets it to null, and the read
        /// callback checks that to decide whether to listen again.
        /// </summary>
        private NamedPipeServerStream _PipeServer;
        private EventHandler<ArgumentsReceivedEventArgs> _ArgumentsReceived;

        public SingleInstanceController(Guid applicationId)
            : this(applicationId, false)
        {
        }

        public SingleInstanceController(Guid applicationId, bool isGlobal)
        {
            ApplicationId = applicationId;
            IsGlobal = isGlobal;
            // The "Global\\" prefix puts the mutex in the machine-wide namespace, so instances in
            // other sessions see it. Without the prefix the name is per session.
            var mutexName = applicationId.ToString();
            if (isGlobal)
            {
                mutexName = "Global\\" + mutexName;
            }
            try
            {
                _ApplicationMutex = new Mutex(false, mutexName);
            }
            catch (UnauthorizedAccessException)
            {
                // The mutex exists but cannot be opened, so another process created it. This
                // process is treated as not first, and the field stays null.
                IsFirstInstance = false;
            }
            if (_ApplicationMutex != null)
            {
                try
                {
                    // A zero timeout makes this a non-blocking test that is true only if no other
                    // process currently owns the mutex.
                    IsFirstInstance = _ApplicationMutex.WaitOne(0, false);
                }
                catch (AbandonedMutexException)
                {
                    // The previous owner exited without releasing it. The wait still grants
                    // ownership, so this process becomes the first instance.
                    IsFirstInstance = true;
                }
            }
        }

        /// <summary>
        /// Gets the application identifier for this application.
        /// </summary>
        public Guid ApplicationId { get; }

        /// <summary>
        /// Gets whether this instance applies to every session on this machine or the current user session.
        /// </summary>
        public bool IsGlobal { get; }

        /// <summary>
        /// Gets whether this is the first instance and not any of the subsequent instances.
        /// </summary>
        public bool IsFirstInstance { get; }

        /// <summary>
        /// Passes the specified arguments to the first instance.
        /// </summary>
        public bool PassArgumentsToFirstInstance(IList<string> arguments)
        {
            if (IsFirstInstance)
            {
                throw new InvalidOperationException("This is the first instance.");
            }
            if (arguments == null)
            {
                throw new ArgumentNullException(nameof(arguments), "The parameter must not be null.");
            }
            try
            {
                using (var client = new NamedPipeClientStream(".", GetPipeName(), PipeDirection.Out))
                {
                    // The timeout is in milliseconds, so this waits at most 250 ms for the first
                    // instance's server. A failure is caught below and reported as false.
                    client.Connect(0xfa);
                    using (var writer = new StreamWriter(client))
                    {
                        // Each argument becomes one line. The reader splits on line breaks, so an
                        // argument that contains a newline arrives as several arguments.
                        foreach (var argument in arguments)
                        {
                            writer.WriteLine(argument);
                        }
                    }
                }
                return true;
            }
            catch
            {
            }
            // Any failure, such as no server listening or a timeout, returns false instead of
            // throwing.
            return false;
        }

        private string GetPipeName()
        {
            var pipeName = ApplicationId.ToString();
            // A non-global pipe gets the session id appended, so a GUID in session 2 becomes
            // "<guid>-2". Per-session instances in different sessions therefore never share a
            // pipe, while global ones share the bare GUID.
            if (!IsGlobal)
            {
                using (var process = Process.GetCurrentProcess())
                {
                    pipeName += "-" + process.SessionId;
                }
            }
            return pipeName;
        }

        private void StartListenForArguments()
        {
            NamedPipeServerStream pipeServer = null;
            try
            {
                // At most one server instance may exist for the name, so the previous server has
                // to be disposed before this call can succeed. That is why the callback disposes
                // in its finally block before restarting.
                pipeServer = new NamedPipeServerStream(GetPipeName(), PipeDirection.In, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
                _PipeServer = pipeServer;
                pipeServer.BeginWaitForConnection(ar =>
                {
                    var shouldListenForMoreArguments = true;
                    try
                    {
                        pipeServer.EndWaitForConnection(ar);
                        var args = new List<string>();
                        using (var reader = new StreamReader(_PipeServer))
                        {
                            // The sender closes its end after writing, which ends the connection
                            // and this loop. ReadLine returns null at that point, and the null is
                            // skipped.
                            while (_PipeServer.IsConnected)
                            {
                                var arg = reader.ReadLine();
                                if (arg != null) args.Add(arg);
                            }
                        }
                        // The event is raised on a thread-pool thread, so handlers that touch UI
                        // objects must marshal to their dispatcher.
                        ThreadPool.QueueUserWorkItem(CallOnArgumentsReceived, args);
                    }
                    catch (ObjectDisposedException)
                    {
                        // Thrown when StopListenForArguments has disposed the server. Listening
                        // ends, and the null keeps the finally block from disposing the server
                        // again.
                        shouldListenForMoreArguments = false;
                        pipeServer = null;
                    }
                    catch
                    {
                        // Other failures, such as a broken connection, restart listening only
                        // while a server is still registered.
                        shouldListenForMoreArguments = _PipeServer != null;
                    }
                    finally
                    {
                        if (pipeServer != null) pipeServer.Dispose();
                    }
                    // StartListenForArguments returns as soon as the wait has begun, so this chain
                    // of restarts does not deepen the stack.
                    if (shouldListenForMoreArguments) StartListenForArguments();
                }, null);
            }
            catch
            {
                // If creating or starting the server fails, the controller simply does not listen.
                if (pipeServer != null) pipeServer.Dispose();
            }
        }

        private void StopListenForArguments()
        {
            try
            {
                if (_PipeServer != null) _PipeServer.Dispose();
                _PipeServer = null;
            }
            catch
            {
            }
        }

        private void CallOnArgumentsReceived(object state) { OnArgumentsReceived((IList<string>)state); }

        /// <summary>
        /// Occurs when the user is passing arguments to the first instance to process.
        /// </summary>
        public event EventHandler<ArgumentsReceivedEventArgs> ArgumentsReceived
        {
            add
            {
                // Only the first instance may listen. Later instances send their arguments with
                // PassArgumentsToFirstInstance instead.
                if (!IsFirstInstance)
                {
                    throw new InvalidOperationException("This is not the first instance.");
                }
                var wasNull = _ArgumentsReceived == null;
                _ArgumentsReceived += value;
                // Listening starts only when the handler list goes from empty to non-empty, so
                // adding a null handler starts nothing.
                if (wasNull & _ArgumentsReceived != null)
                {
                    StartListenForArguments();
                }
            }
            remove
            {
                var wasNotNull = _ArgumentsReceived != null;
                _ArgumentsReceived -= value;
                // Removing the last handler stops the server.
                if (wasNotNull & _ArgumentsReceived == null)
                {
                    StopListenForArguments();
                }
            }
        }

        private void OnArgumentsReceived(IList<string> arguments) { _ArgumentsReceived?.Invoke(this, new ArgumentsReceivedEventArgs(arguments)); }

        public void Dispose()
        {
            StopListenForArguments();
            try
            {
                var mutex = _ApplicationMutex;
                _ApplicationMutex = null;
                if (mutex != null)
                {
                    try
                    {
                        // Only the instance that acquired the mutex releases it. The handle is
                        // disposed either way.
                        if (IsFirstInstance)
                        {
                            mutex.ReleaseMutex();
                        }
                    }
                    finally
                    {
                        mutex.Dispose();
                    }
                }
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Providing data for the argument received events, which occurs when the user passes arguments to the first instance to process.
    /// </summary>
    public class ArgumentsReceivedEventArgs : EventArgs
    {
        /// <summary>
        /// Stores the given list as is. For received arguments, this is the list built by the pipe
        /// reader.
        /// </summary>
        public ArgumentsReceivedEventArgs(IList<string> args)
        {
            Args = args;
        }

        /// <summary>
        /// Gets a list of string that represents the passed arguments.
        /// </summary>
        public IList<string> Args { get; }
    }
}
