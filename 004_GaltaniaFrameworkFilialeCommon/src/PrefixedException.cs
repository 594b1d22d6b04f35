/*
 * Builds exceptions whose message joins an optional prefix with the inner exception's message,
 * keeping the raw prefix in PrefixMessage. Instances come only from CreatePrefixedException
 * because the constructor is private; deserializing restores the prefix too. The factory picks
 * one of three message forms depending on whether the prefix is non-empty and whether an inner
 * exception exists.
 */
using System;
using System.Runtime.Serialization;

namespace Galtania.Framework.Filiale.Common
{
    /// <summary> Prefixed Exception mit strukturierter Nachricht </summary> 
    [Serializable]
    public class PrefixedException : Exception, ILoggedException
    {
        #region ILoggedException Members

        /// <summary>
        /// Gets a value indicating whether to write class detail stacktrace to log.
        /// </summary>
        /// <value>
        ///   <c>true</c> write class detail stacktrace; <c>false</c> otherwise.
        /// </value>
        public bool WriteStackTrace {
            get
            {
#pragma warning disable RETURN0001 // Return value is hard coded. Please avoid hard code values!
                // Always true, so the logging layer writes a stack trace for every instance.
                return true;
#pragma warning restore RETURN0001 // Return value is hard coded. Please avoid hard code values!
            }
        }


        /// <summary>
        /// Gets the message prefix.
        /// </summary>
        /// <value>The message prefix.</value>
        public string PrefixMessage { get; private set; }
        #endregion

        /// <summary>
        /// Creates the prefixed exception.
        /// </summary>
        /// <param name="prefix">The prefix.</param>
        /// <param name="innerException">The inner exception.</param>
        /// <returns>created exception with the prefix</returns>
        public static PrefixedException CreatePrefixedException(string prefix, Exception innerException)
        {
            // Starts from the raw prefix, which may be null or empty.
            var t_message = prefix;

            // Both parts are present: prefix "Load failed" with inner message "File missing" gives
            // "Load failed: File missing".
            if (!string.IsNullOrEmpty(t_message) && innerException != null) {
                t_message += ": " + innerException.Message;
            }
            else if (innerException != null) {
                // A null or empty prefix with an inner exception uses the inner message unchanged,
                // so no leading ": " appears.
                t_message = innerException.Message;
            }
            else
            {
#pragma warning disable RETURN0001 // Return value is hard coded. Please avoid hard code values!
                // With no inner exception, this fixed text is used even if the prefix is
                // non-empty, so the prefix then appears only in PrefixMessage.
                t_message = "(keine Angaben)";
#pragma warning restore RETURN0001 // Return value is hard coded. Please avoid hard code values!
            }

            // Passes the original prefix, not the combined text, so PrefixMessage keeps exactly
            // what the caller gave, including null.
            return new PrefixedException(t_message, prefix, innerException);
        }

        /// <summary>
        /// Private, so the message-combining rules in the factory cannot be bypassed.
        /// </summary>
        private PrefixedException(string message, string prefix, Exception innerException)
            : base(message, innerException)
        {
            this.PrefixMessage = prefix;
        }

        /// <summary>
        /// Restores a serialized instance including its prefix.
        /// </summary>
        protected PrefixedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            this.PrefixMessage = info.GetString("PrefixMessage");
        }

        /// <summary>
        /// Sets the <see cref="T:System.Runtime.Serialization.SerializationInfo"/> with information about the exception.
        /// </summary>
        /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext"/> that contains contextual information about the source or destination.</param>
        /// <exception cref="T:System.ArgumentNullException">The <paramref name="info"/> parameter is a null reference (Nothing in Visual Basic). </exception>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes the fields collected by the base Exception plus the prefix.
            base.GetObjectData(info, context);
            info.AddValue("PrefixMessage", this.PrefixMessage);
        }
    }
}
