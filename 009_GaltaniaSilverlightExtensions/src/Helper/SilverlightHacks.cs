/*
 * Reads version numbers from the assembly that defines the runtime type of the object passed in.
 * GetAssemblyInformationalVersion tries the informational version attribute first and falls back
 * to GetAssemblyFileVersion when that attribute is absent or its text does not parse as a Version.
 * The file-version method swallows any failure and returns null.
 */
using System;
using System.Reflection;

namespace Galtania.Silverlight.Extensions.Helper
{
	public static class SilverlightHacks
	{
		public static Version GetAssemblyInformationalVersion(object assembly)
		{
			if (assembly == null)
			{
				throw new ArgumentNullException("assembly", "The parameter must not be null.");
			}

			Version result = null;

			try
			{
				// The assembly searched is the one defining the argument's runtime type, not the
				// argument itself.
				object[] attributes = assembly.GetType().Assembly.GetCustomAttributes(typeof(AssemblyInformationalVersionAttribute), false);
				if (attributes.Length >= 1)
				{
					// Informational text such as "1.2-beta" makes the Version constructor throw,
					// which routes to the file-version fallback.
					result = new Version(((AssemblyInformationalVersionAttribute)attributes[0]).InformationalVersion);
				}
				else
				{
					result = SilverlightHacks.GetAssemblyFileVersion(assembly);
				}
			}
			catch (Exception) { result = SilverlightHacks.GetAssemblyFileVersion(assembly); }

			return result;
		}

		////---------------------------------------------------------------------------------

		public static Version GetAssemblyFileVersion(object assembly)
		{
			if (assembly == null)
			{
				throw new ArgumentNullException("assembly", "The parameter must not be null.");
			}

			Version result = null;

			try
			{
				object[] attributes = assembly.GetType().Assembly.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false);
				if (attributes.Length >= 1)
				{
					result = new Version(((AssemblyFileVersionAttribute)attributes[0]).Version);
				}
			}
			catch (Exception) { }

			return result;
		}
	}
}
