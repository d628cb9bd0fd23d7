/*
 * An exception whose StackTrace can be replaced with supplied text, so one rebuilt by
 * SerializableException.ToException reports the recorded trace rather than the point where it was
 * rebuilt.
 */
using System;

namespace CytaTro.Server.DraroTec
{
    public class DraroTecException : Exception
    {
        private string stackTrace;
        public DraroTecException()
        {
        }
        public DraroTecException(string message)
            : base(message)
        {
        }
        public DraroTecException(string message,
            DraroTecException innerException)
            : base(message, innerException)
        {
        }
        public DraroTecException(string message,
            DraroTecException innerException, string stackTrace)
            : base(message, innerException)
        {
            SetStackTrace(stackTrace);
        }
        public override string StackTrace
        {
            get
            {
                // Null or empty supplied text, including when SetStackTrace was never called,
                // falls back to the runtime's own trace.
                if (string.IsNullOrEmpty(stackTrace))
                {
                    return base.StackTrace;
                }
                return stackTrace;
            }
        }

        public void SetStackTrace(string stackTrace)
        {
            this.stackTrace = stackTrace;
        }
    }
}
