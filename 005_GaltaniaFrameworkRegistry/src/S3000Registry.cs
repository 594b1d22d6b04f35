/*
 * Exposes one lazily created instance whose two properties read string values under
 * HKEY_LOCAL_MACHINE through BaseRegistry.GetValue, yielding null whenever the result is not a
 * string.
 */
using Microsoft.Win32;

namespace Galtania.Framework.Registry
{
    public sealed class S3000Registry : BaseRegistry
    {
        private static S3000Registry _Instance;

        private S3000Registry()
        {

        }

        public static S3000Registry Instance => _Instance ??= new S3000Registry();

        public string ServerIP => GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Informix\\SQLHOSTS\\ol_S3000", "HOST", null) as string;
        public string ServerName => GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\ADG\\Pegasus", "ServerName", null) as string;
    }
}
