/*
 * Signals that an expected registry value was absent and can carry the path that was looked up.
 * The path-taking constructors chain into the two-argument one, which formats the German message
 * with the current culture and stores the path. The parameterless constructor uses the fixed
 * message and leaves RegistryPath null. The protected constructor and GetObjectData delegate to
 * Exception, so the type's base state takes part in serialization,
 * together with RegistryPath.
 */
using System;
using System.Runtime.Serialization;
using System.Globalization;

namespace Galtania.Framework.Registry
{
  /// <summary>
  /// Eine Exception, die geworfen wird, wen ein Registrykey erwartet, aber nicht gefunden wurde
  /// </summary>
  [Serializable]
  public class MissingRegistryValueException : Exception
  {
    /// <summary>
    /// Gibt den Pfad zurück, welcher den fehlenden Schlüssel enthält
    /// </summary>
    /// <value>
    /// The registry path.
    /// </value>
    public string RegistryPath { get; private set; }

    /// <summary>
    /// The message used when the caller supplies no path.
    /// </summary>
    private const string MESSAGE_NO_PATH = "Ein Registryschlüssel wurde nicht gefunden";
    /// <summary>
    /// The path is inserted at {0}, and a null path is formatted as empty text.
    /// </summary>
    private const string MESSAGE_PATH = "Der Registryschlüssel '{0}' wurde nicht gefunden";

    /// <summary>
    /// Initializes a new instance of the <see cref="MissingRegistryValueException"/> class.
    /// </summary>
    public MissingRegistryValueException()
      : base(MESSAGE_NO_PATH)
    { }

    /// <summary>
    /// Initializes a new instance of the <see cref="MissingRegistryValueException"/> class.
    /// </summary>
    /// <param name="registryPath">Pfad des fehlenden Schlüssel.</param>
    public MissingRegistryValueException(string registryPath)
      : this(registryPath, null)
    { }

    /// <summary>
    /// Initializes a new instance of the <see cref="MissingRegistryValueException"/> class.
    /// </summary>
    /// <param name="registryPath">Pfad des fehlenden Schlüssel.</param>
    /// <param name="innerException">Die Innere exception.</param>
    public MissingRegistryValueException(string registryPath, Exception innerException)
      : base(string.Format(CultureInfo.CurrentCulture, MESSAGE_PATH, registryPath), innerException)
    {
      // RegistryPath is assigned here and restored by the serialization constructor. The one-argument
      // constructor reaches it through chaining, while the parameterless constructor leaves it null.
      RegistryPath = registryPath;
    }

    /// <summary>
    /// When overridden in a derived class, sets the <see cref="T:System.Runtime.Serialization.SerializationInfo"></see>
    /// with information about the exception.
    /// </summary>
    /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"></see> that holds the serialized
    /// object data about the exception being thrown.</param>
    /// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext"></see> that contains contextual
    /// information about the source or destination.</param>
    /// <exception cref="T:System.ArgumentNullException">The <paramref name="info"></paramref> parameter is a null reference (Nothing in
    /// Visual Basic).</exception>
    /// <PermissionSet>
    /// 	<IPermission class="System.Security.Permissions.SecurityPermission, mscorlib, Version=2.0.0.0, Culture=neutral,
    /// PublicKeyToken=b77a5c561934e089" version="1" Flags="SerializationFormatter" />
    /// </PermissionSet>
    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      // Writes the state that Exception itself keeps, then adds RegistryPath to info.
      base.GetObjectData(info, context);
      info.AddValue("RegistryPath", RegistryPath);
    } // GetObjectData


    /// <summary>
    /// Initializes a new instance of the <see cref="T:System.Exception"></see> class with serialized data.
    /// </summary>
    /// <param name="serializationInfo">The <see cref="T:System.Runtime.Serialization.SerializationInfo"></see> that holds the serialized
    /// object data about the exception being thrown.</param>
    /// <param name="streamingContext">The <see cref="T:System.Runtime.Serialization.StreamingContext"></see> that contains contextual
    /// information about the source or destination.</param>
    /// <exception cref="T:System.ArgumentNullException">The <paramref name="info"></paramref> parameter is null.</exception>
    /// <exception cref="T:System.Runtime.Serialization.SerializationException">The class name is null or
    /// <see cref="P:System.Exception.HResult"></see> is zero (0).</exception>
    protected MissingRegistryValueException(SerializationInfo serializationInfo, StreamingContext streamingContext) : base(serializationInfo, streamingContext)
    {
      RegistryPath = serializationInfo.GetString("RegistryPath");
    } // MissingRegistryValueException
  } // class MissingRegistryValueException
}
