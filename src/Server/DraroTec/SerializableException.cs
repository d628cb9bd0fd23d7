/*
 * A plain-data copy of an exception chain, holding type name, message, stack trace and inner
 * exception. FromException walks a live exception and its inner exceptions recursively.
 * ToException turns the copy back into a DraroTecException with at most one inner level, whose
 * message is the inner copy's full ToString text, so deeper levels survive only as text.
 */
using System;
using System.Runtime.Serialization;

namespace CytaTro.Server.DraroTec
{
    [DataContract]
    public class SerializableException
    {
        private string originalExceptionTypeName;
        private string message;
        private SerializableException innerException;
        private string stackTrace;

        public SerializableException () : this (string.Empty, null)
        {
        }
        public SerializableException (string message) : this (message, null)
        {
        }
        /// <summary>
        /// Constructed directly, the type name defaults to System.Exception's full name.
        /// </summary>
        public SerializableException (string message, SerializableException innerException)
        {
            this.OriginalExceptionTypeName = typeof (Exception).FullName;
            this.Message = message;
            this.InnerException = innerException;
        }

        public string OriginalExceptionTypeName
        {
            get
            {
                return originalExceptionTypeName;
            }
            set
            {
                originalExceptionTypeName = value;
            }
        }
        public string Message
        {
            get
            {
                return message;
            }
            set
            {
                message = value;
            }
        }
        public SerializableException InnerException
        {
            get
            {
                return innerException;
            }
            set
            {
                innerException = value;
            }
        }
        public string StackTrace
        {
            get
            {
                return stackTrace;
            }
            set
            {
                stackTrace = value;
            }
        }

        public override string ToString()
        {
            // The resource text heads four lines: type name, message, inner exception and stack
            // trace. A null inner prints as an empty line and a non-null one prints through its
            // own ToString, so the whole chain is printed.
            string template = RoyalDocument.Resources.MessageTemplateStore_Type + "\r\n{0}\r\n{1}\r\n{2}\r\n{3}";

            return string.Format (template,
                this.OriginalExceptionTypeName,
                this.Message,
                this.InnerException,
                this.StackTrace);
        }

        public static SerializableException FromException (Exception originalException)
        {
            // Null ends the recursion at the bottom of the inner chain.
            if (originalException == null)
            {
                return null;
            }

            SerializableException ex = new SerializableException ();
            ex.OriginalExceptionTypeName = originalException.GetType ().FullName;
            ex.Message = originalException.Message;
            ex.InnerException = FromException (originalException.InnerException);
            ex.StackTrace = originalException.StackTrace;
            return ex;
        }

        public DraroTecException ToException ()
        {
            DraroTecException inner = null;
            if (InnerException != null)
            {
                // The inner's stack trace is kept through DraroTecException's override; the
                // inner's own inner becomes null.
                inner = new DraroTecException(InnerException.ToString(), null, InnerException.StackTrace);
            }

            return new DraroTecException (Message, inner, StackTrace);
        }
    }
}
