/*
 * Keeps one process-wide set of WMI event watchers, each subscribed to RegistryValueChangeEvent
 * for one hive, key path and value name with one handler. AddWatch splits the key name into hive
 * and path, builds an escaped WQL condition, starts the watcher and records it under a
 * RegistryWatcherKey. RemoveWatch, RemoveAllWatches and DisposeWatchers stop and dispose recorded
 * watchers. Every access to the dictionary runs under a lock on it, and nothing is recorded while
 * IsWatchDisabled is true.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Runtime.InteropServices;

namespace Galtania.Framework.Registry
{
    public sealed class RegistryWatcher : IDisposable
    {
        private static readonly RegistryWatcher _Instance = new RegistryWatcher();
        public static RegistryWatcher Instance
        {
            get
            {
                return _Instance;
            }
        }

        /// <summary>
        /// Legt fest ob die Registry überwacht werden soll
        /// Standard wert ist true -> In diesem Fall wird die 
        /// Registrierung im Standard nicht beobachtet
        /// </summary>
        public bool IsWatchDisabled
        {
            get
            {
                return _IsWatchDisabled;
            }

            set
            {
                _IsWatchDisabled = value;
                // Only switching on disposes; setting false again leaves the set empty, so earlier
                // subscriptions must be added anew.
                if (_IsWatchDisabled)
                {
                    DisposeWatchers();
                }
            }
        }
        private bool _IsWatchDisabled = true;
        // Liste der überwachten Änderungen
        private readonly Dictionary<RegistryWatcherKey, ManagementEventWatcher> _Watchers = new Dictionary<RegistryWatcherKey, ManagementEventWatcher>();

        // Privater Konstruktor für die Turn Into Singelton
        private RegistryWatcher() { }
        // Destruktor für die Freigabe der Ressourcen
        ~RegistryWatcher() { Dispose(); }

        internal void AddWatch(string keyName, string valueName, EventArrivedEventHandler callback)
        {
            // While disabled the call silently does nothing, so the caller gets neither a watcher
            // nor an error.
            if (IsWatchDisabled)
            {
                return;
            }

            var index = keyName.IndexOf("\\");
            // Index 0 or -1 means the name starts with a backslash or has none, leaving no hive;
            // e.g. 'HKEY_LOCAL_MACHINE\Software\X' gives index 18, hive 'HKEY_LOCAL_MACHINE' and
            // path 'Software\X'.
            if (index <= 0)
            {
                throw new ArgumentException("keyName hat das falsche Format. Der Wert war '" + keyName + "' und sollte was in der Art 'HKEY_LOCAL_MACHINE\\Software\\Contoso\\Product\\Client' sein");
            }

            var watcherKey = new RegistryWatcherKey(keyName, valueName, callback);
            lock (_Watchers)
            {
                // The same key and value name (compared ordinally, so case matters) with an equal
                // handler is already watched, so nothing is added and each combination keeps one
                // watcher.
                if (_Watchers.ContainsKey(watcherKey))
                {
                    return;
                }

                var hive = EscapeWql(keyName.Substring(0, index));
                // The path goes into the condition escaped, so 'Software\X' becomes 'Software\\X'
                // inside the WQL string literal.
                var path = EscapeWql(keyName.Substring(index + 1));
                var managementScope = new ManagementScope("root\\default");
                var query = new WqlEventQuery
                {
                    EventClassName = "RegistryValueChangeEvent",
                    Condition = "Hive='" + hive + "' and KeyPath='" + path +
                                "' and ValueName='" + EscapeWql(valueName) + "'"
                };

                var watcher = new ManagementEventWatcher(managementScope, query);

                // If Start throws, the watcher is torn down and never recorded, and the exception
                // is not passed on, so the caller cannot tell that the subscription failed.
                try
                {
                    watcher.EventArrived += callback;
                    watcher.Start();

                    _Watchers.Add(watcherKey, watcher);
                }
                catch
                {
                    watcher.Stop();
                    watcher.Dispose();
                }
            }
        }

        private static string EscapeWql(string value)
        {
            // Backslashes are doubled before quotes get theirs, else the added backslashes would
            // be doubled too; O'Brien becomes O\'Brien, and null stays null.
            return value?.Replace("\\", "\\\\").Replace("'", "\\'");
        }

        internal void RemoveWatch(string keyName, string valueName, EventArrivedEventHandler callback)
        {
            var watcherKey = new RegistryWatcherKey(keyName, valueName, callback);
            lock (_Watchers)
            {
                // Lookup needs an equal handler delegate, i.e. the same method on the same target
                // as given to AddWatch; unknown combinations are ignored.
                if (!_Watchers.TryGetValue(watcherKey, out var watcher))
                {
                    return;
                }

                watcher.Stop();
                watcher.Dispose();
                _Watchers.Remove(watcherKey);
            }
        }

        internal void RemoveAllWatches(EventArrivedEventHandler callback)
        {
            lock (_Watchers)
            {
                // Keys are copied first because removing entries while enumerating the
                // dictionary's key collection would throw.
                var keyArray = new RegistryWatcherKey[_Watchers.Count];
                _Watchers.Keys.CopyTo(keyArray, 0);

                foreach (var watcherKey in keyArray)
                {
                    // Delegate inequality compares method and target, so only watchers added with
                    // this handler are removed, across all keys and values.
                    if (watcherKey.EventArrivedHandler != callback)
                    {
                        continue;
                    }
                    var watcher = _Watchers[watcherKey];
                    watcher.Stop();
                    watcher.Dispose();
                    _Watchers.Remove(watcherKey);
                }
            }
        }

        public void Dispose()
        {
            try
            {
                // SuppressFinalize is reached only if DisposeWatchers returns normally; all
                // exceptions stop here, which matters because the finalizer calls Dispose too.
                DisposeWatchers();
                GC.SuppressFinalize(this);
            }
            // Bei Verwendung im UI Thread kann es vorkommen dass die COM Ressource
            // bereits entsorgt wurde bevor der Finalizer ausgeführt wird
            catch (InvalidComObjectException ex)
            {
                var message = ex.Message;
            }
            catch (Exception)
            {
            }
        }

        private void DisposeWatchers()
        {
            lock (_Watchers)
            {
                foreach (var watcher in _Watchers.Values)
                {
                    // Each watcher gets its own try, so one failing watcher does not keep the rest
                    // from being stopped and disposed.
                    try
                    {
                        if (watcher != null)
                        {
                            watcher.Stop();
                            watcher.Dispose();
                            GC.KeepAlive(watcher);
                        }
                    }
                    catch (Exception)
                    {
                        // Fehler werden ignoriert
                    }
                }
                // Clearing after the loop avoids changing the dictionary during its enumeration.
                _Watchers.Clear();
            }
        }
    }

    /// <summary>
    /// Identifies one subscription by key name, value name and handler, serving as
    /// RegistryWatcher's dictionary key.
    /// </summary>
    public class RegistryWatcherKey : IEquatable<RegistryWatcherKey>
    {
        public RegistryWatcherKey(string keyName, string valueName, EventArrivedEventHandler eventArrivedHandler)
        {
            KeyName = keyName;
            ValueName = valueName;
            EventArrivedHandler = eventArrivedHandler;
        }

        public string KeyName { get; }
        public string ValueName { get; }
        public EventArrivedEventHandler EventArrivedHandler { get; }

        public bool Equals(RegistryWatcherKey other)
        {
            // Names compare ordinally and case-sensitively; handlers match when both are null or
            // Delegate.Equals holds.
            return other != null &&
                   string.Equals(KeyName, other.KeyName, StringComparison.Ordinal) &&
                   string.Equals(ValueName, other.ValueName, StringComparison.Ordinal) &&
                   ((EventArrivedHandler == null && other.EventArrivedHandler == null) ||
                    (EventArrivedHandler != null && EventArrivedHandler.Equals(other.EventArrivedHandler)));
        }

        public override int GetHashCode()
        {
            // XOR of the parts' hashes, zero for null parts; equal keys hash alike since string
            // hashes are ordinal and delegate hashes follow Delegate.Equals.
            return (KeyName != null ? KeyName.GetHashCode() : 0) ^
                   (ValueName != null ? ValueName.GetHashCode() : 0) ^
                   (EventArrivedHandler != null ? EventArrivedHandler.GetHashCode() : 0);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as RegistryWatcherKey);
        }
    }
}
