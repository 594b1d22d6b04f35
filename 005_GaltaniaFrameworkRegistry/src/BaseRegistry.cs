/*
 * Base of the typed registry classes. Key names carry their hive (e.g. "HKEY_LOCAL_MACHINE\Software\X").
 * GetValue returns the default for a missing key or value. While RegistryWatcher is enabled, read
 * values are cached and each one is watched, so a change in the registry drops it from the cache.
 */
using System;
using System.Collections.Generic;
using System.Management;
using Microsoft.Win32;
using Win32Registry = Microsoft.Win32.Registry;

namespace Galtania.Framework.Registry
{
    public abstract class BaseRegistry
    {
        protected const string HKLM = "HKEY_LOCAL_MACHINE\\";
        protected const string REG_PATH_MA = HKLM + @"Software\Galtania\MA";

        /// <summary>
        /// Each instance has its own cache. It ignores case like registry names do, and it also
        /// stores null for values found missing, so repeated misses skip the registry.
        /// </summary>
        private readonly Dictionary<string, object> _Cache = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        private static string CacheKey(string keyName, string valueName)
        {
            // Trimming trailing backslashes lets "...\MA\" and "...\MA" share one entry, and "|"
            // separates the key from the value name.
            return keyName.TrimEnd('\\') + "|" + valueName;
        }

        protected object GetValue(string keyName, string valueName, object defaultValue)
        {
            var watcher = RegistryWatcher.Instance;
            // With watching disabled the cache is bypassed. Registry.GetValue returns null for a
            // missing key, which the ?? turns into the default.
            if (watcher.IsWatchDisabled)
            {
                return Win32Registry.GetValue(keyName, valueName, defaultValue) ?? defaultValue;
            }

            var cacheKey = CacheKey(keyName, valueName);
            object value;
            lock (_Cache)
            {
                if (_Cache.TryGetValue(cacheKey, out value))
                {
                    // A cached null means the value is missing. The caller's default is applied
                    // only here, so callers with different defaults share one entry.
                    return value ?? defaultValue;
                }
            }

            // The read uses null rather than defaultValue, so that "missing" is cached instead of
            // one caller's default.
            value = Win32Registry.GetValue(keyName, valueName, null);
            lock (_Cache)
            {
                _Cache[cacheKey] = value;
            }
            // The watch is added after the entry is stored, so a change notice removes the freshly
            // cached value.
            watcher.AddWatch(keyName, valueName, Registry_ValueChanged);
            return value ?? defaultValue;
        }

        protected void SetValue(string keyName, string valueName, object value)
        {
            // The registry is written first and the entry dropped afterwards, so the next GetValue
            // reads the new value again.
            Win32Registry.SetValue(keyName, valueName, value);
            lock (_Cache)
            {
                _Cache.Remove(CacheKey(keyName, valueName));
            }
        }

        /// <summary>
        /// Liefert alle Werte eines Schlüssels als Name/Text-Paare.
        /// </summary>
        /// <exception cref="MissingRegistryValueException">Wenn der Schlüssel nicht existiert</exception>
        protected IEnumerable<KeyValuePair<string, string>> GetValues(string keyName)
        {
            var index = keyName.IndexOf('\\');
            RegistryKey baseKey;
            // For "HKEY_CURRENT_USER\Software\X" the hive text selects CurrentUser and the subkey
            // "Software\X". A name without a backslash, or one starting with a backslash, gives
            // null and throws.
            switch (index > 0 ? keyName.Substring(0, index).ToUpperInvariant() : null)
            {
                case "HKEY_LOCAL_MACHINE": baseKey = Win32Registry.LocalMachine; break;
                case "HKEY_CURRENT_USER": baseKey = Win32Registry.CurrentUser; break;
                case "HKEY_CLASSES_ROOT": baseKey = Win32Registry.ClassesRoot; break;
                case "HKEY_USERS": baseKey = Win32Registry.Users; break;
                case "HKEY_CURRENT_CONFIG": baseKey = Win32Registry.CurrentConfig; break;
                default: throw new ArgumentException("keyName hat das falsche Format: '" + keyName + "'", nameof(keyName));
            }

            var result = new List<KeyValuePair<string, string>>();
            using (var key = baseKey.OpenSubKey(keyName.Substring(index + 1)))
            {
                if (key == null)
                {
                    throw new MissingRegistryValueException(keyName);
                }

                foreach (var valueName in key.GetValueNames())
                {
                    // Each value becomes text through Convert.ToString, whatever its registry
                    // type.
                    result.Add(new KeyValuePair<string, string>(valueName, Convert.ToString(key.GetValue(valueName))));
                }
            }
            return result;
        }

        private void Registry_ValueChanged(object sender, EventArrivedEventArgs e)
        {
            // The event's Hive, KeyPath and ValueName rebuild the same key that CacheKey made when
            // the value was read, so that entry is removed.
            var cacheKey = CacheKey(e.NewEvent["Hive"] + "\\" + e.NewEvent["KeyPath"], (string)e.NewEvent["ValueName"]);
            lock (_Cache)
            {
                _Cache.Remove(cacheKey);
            }
        }
    }
}
