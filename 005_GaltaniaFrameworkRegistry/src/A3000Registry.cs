/*
 * Exposes values from one registry key under the base class's HKLM prefix, through a lazily
 * created shared instance. InstallPath and DatabasePath append the directory separator so callers
 * can add file names directly. DatabaseMode and DatabasePath feed SQLServerInstance, which builds
 * a SQL Server instance name from them. Only DatabasePath and DatabaseMode can be written back.
 */
using System.IO;

namespace Galtania.Framework.Registry
{
    public class A3000Registry : BaseRegistry
    {
        private const string REG_A3K_INSTALLPATH = "InstallPath";
        private const string REG_A3K_SERVERIP = "ServerIP";
        private const string REG_A3K_SERVERNAME = "ServerName";
        private const string REG_A3K_SERVERMAC = "ServerMAC";
        private const string REG_A3K_REGISTEREDIP = "RegisteredIP";
        private const string REG_A3K_ECALL_IDF = "ForEcallIDF";
        private const string REG_A3K_DBPATH = "DatabasePath";
        private const string REG_A3K_HARDWARETYP = "HardwareTyp";
        public const string DEFAULT_A3K_SQL_INSTANCE_NAME = "SQLA3000";
        private static readonly string REG_PATH_A3K = HKLM + @"Software\gartevo\A3000";

        private static A3000Registry _Instance;

        private A3000Registry()
        {
        }

        public static A3000Registry Instance
        {
            // The first access creates the instance, and later reads return the same object.
            get { return _Instance ?? (_Instance = new A3000Registry()); }
        }

        public string InstallPath
        {
            get
            {
                // `as string` yields null when the value is missing or is not a string, and that
                // null passes through unchanged.
                string v = GetValue(REG_PATH_A3K, REG_A3K_INSTALLPATH, null) as string;
                // Example: "C:\Prog" becomes "C:\Prog\" on Windows, while "C:\Prog\" is returned
                // as stored.
                return (v != null && !v.EndsWith(Path.DirectorySeparatorChar.ToString())) ? v + Path.DirectorySeparatorChar.ToString() : v;
            }
        }

        public string ServerIP
        {
            get { return GetValue(REG_PATH_A3K, REG_A3K_SERVERIP, null) as string; }
        }

        public string ServerName
        {
            get { return GetValue(REG_PATH_A3K, REG_A3K_SERVERNAME, null) as string; }
        }

        public string ServerMAC
        {
            get { return GetValue(REG_PATH_A3K, REG_A3K_SERVERMAC, null) as string; }
        }

        public string RegisteredIP
        {
            get { return GetValue(REG_PATH_A3K, REG_A3K_REGISTEREDIP, null) as string; }
        }

        public string IDF
        {
            get { return GetValue(REG_PATH_A3K, REG_A3K_ECALL_IDF, null) as string; }
        }

        public string DatabasePath
        {
            get
            {
                string v = GetValue(REG_PATH_A3K, REG_A3K_DBPATH, null) as string;
                return (v != null && !v.EndsWith(Path.DirectorySeparatorChar.ToString())) ? v + Path.DirectorySeparatorChar.ToString() : v;
            }
            set
            {
                SetValue(REG_PATH_A3K, REG_A3K_DBPATH, value);
            }
        }

        public A3000DatabaseMode DatabaseMode
        {
            get
            {
                // The double cast unboxes the stored value as int before converting it to the
                // enum, so a value stored as anything but a 32-bit integer throws
                // InvalidCastException; 0 is passed as the fallback argument.
                return (A3000DatabaseMode)(int)GetValue(REG_PATH_A3K, "DiMode", 0);
            }
            set
            {
                SetValue(REG_PATH_A3K, "DiMode", (int)value);
            }
        }

        public string SQLServerInstance
        {
            get
            {
                // A name is built only in DI_ADO_SQL mode with a non-empty path, and every other
                // combination yields null.
                if (DatabaseMode == A3000DatabaseMode.DI_ADO_SQL && !string.IsNullOrEmpty(DatabasePath))
                {
                    string dbPath = DatabasePath;

                    // A path starting with two backslashes is treated as a UNC share, and the
                    // instance is taken to run on that share's host.
                    if (dbPath.StartsWith("\\\\", System.StringComparison.Ordinal))
                    {
                        dbPath = dbPath.TrimStart('\\');
                        // Example: "\\dbhost\share\" trims to "dbhost\share\", and the text before
                        // the first backslash gives "dbhost\SQLA3000". The separator that
                        // DatabasePath appends keeps IndexOf from returning -1 even for
                        // "\\dbhost".
                        return dbPath.Substring(0, dbPath.IndexOf('\\')) + "\\SQLA3000";
                    }
                    else
                        return "localhost\\SQLA3000";
                }
                else
                    return null;
            }
        }

        public int? HardwareTyp
        {
            get
            {
                try
                {
                    // Any exception from reading or unboxing, such as from a string value, also
                    // yields 0. So the nullable result is never null, and a failure looks the same
                    // as a stored 0.
                    return (int)GetValue(REG_PATH_A3K, REG_A3K_HARDWARETYP, 0);
                }
                catch (System.Exception)
                {
                    return 0;
                }
            }
        }
    }
}
