/*
 * Defines an exception that carries a C_Error code and builds its message from the code's name and
 * numeric value. Every constructor funnels into one of two base calls that format that message,
 * and each sets ErrorCode. When the message argument is left out, CallerMemberName fills it with
 * the calling member's name, so the "(no message)" text appears only when null is passed
 * explicitly. The code survives serialization because GetObjectData writes it as an int and the
 * protected constructor reads it back under the same key.
 */
using System;
using System.Runtime.Serialization;

namespace Galtania.Framework.Filiale.Common
{
    /// <summary>
    /// Exception mit einem Fehlercode.
    /// </summary>
    [Serializable]
    public class C_ErrorException : InvalidOperationException, ILoggedException
    {
        /// <summary>
        /// Erstellt eine Exception mit einem Fehlercode.
        /// </summary>
        public C_ErrorException(C_Error errorCode, [System.Runtime.CompilerServices.CallerMemberName] string message = null)
        : this(errorCode, message, null)
        {
        }

        /// <summary>
        /// Erstellt eine Exception mit einem Fehlercode.
        /// </summary>
        public C_ErrorException(C_Error errorCode, Exception innerException)
            : base(string.Format("C_Error {0}({1})", errorCode.ToString(), (int)errorCode), innerException)
        {
            // With no message text, the result is "C_Error Name(value)", for example "C_Error
            // X(7)"; if the value matches no named member, enum ToString yields the digits, giving
            // "C_Error 7(7)".
            this.ErrorCode = errorCode;
        }

        /// <summary>
        /// Erstellt eine Exception mit einem Fehlercode.
        /// </summary>
        public C_ErrorException(C_Error errorCode, string message, Exception innerException)
            : base(string.Format("C_Error {0}({1}): {2}", errorCode.ToString(), (int)errorCode, message ?? "(no message)"), innerException)
        {
            // A null message becomes "(no message)", so the text after the colon is never empty
            // because of a null.
            this.ErrorCode = errorCode;
        }

        /// <summary>
        /// Deserializes the object data.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        protected C_ErrorException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Reads back the int stored under "ErrorCode" by GetObjectData and casts it to the
            // enum; the key string must stay identical in both places.
            this.ErrorCode = (C_Error)info.GetInt32("ErrorCode");
        }

        /// <summary>
        /// Errorcode of the exception
        /// </summary>
        public C_Error ErrorCode { get; private set; }

#pragma warning disable CA1710 // Identifiers should have correct suffix
        /// <summary>
        /// Returns a <see cref="string"/> that represents this instance.
        /// </summary>
        public override string ToString()
        {
            // Returns only Message, so unlike the default Exception.ToString, the stack trace and
            // inner exception text do not appear in this string.
            return this.Message;
        }
#pragma warning restore CA1710 // Identifiers should have correct suffix

        #region ILoggedException Members

        /// <summary>
        /// Gets a value indicating whether to write class detail stacktrace to log.
        /// </summary>
        /// <value>
        ///   <c>true</c> write class detail stacktrace; <c>false</c> otherwise.
        /// </value>
        public bool WriteStackTrace
        {
#pragma warning disable RETURN0001 // Return value is hard coded. Please avoid hard code values!
            // Always true, so the logging layer writes a stack trace for every instance.
            get { return true; }
#pragma warning restore RETURN0001 // Return value is hard coded. Please avoid hard code values!
        }

        #endregion

        /// <summary>
        /// Sets the <see cref="T:System.Runtime.Serialization.SerializationInfo"/> with information about the exception.
        /// </summary>
        /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext"/> that contains contextual information about the source or destination.</param>
        /// <exception cref="T:System.ArgumentNullException">The <paramref name="info"/> parameter is a null reference (Nothing in Visual Basic). </exception>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The guard runs before any value is added, so a null info fails here rather than on
            // the AddValue call.
            if (info == null)
            {
                throw new ArgumentNullException(nameof(info), "The parameter must not be null.");
            }

            // Stored as an int rather than as the enum, matching the GetInt32 read in the
            // deserialization constructor.
            info.AddValue("ErrorCode", (int)ErrorCode);

            // The base call adds the standard exception data, such as message, inner exception and
            // stack trace, after the code.
            base.GetObjectData(info, context);
        }
    }
}
