/*
 * Copies an exception's type name, message, stack trace and inner-exception chain into plain
 * serializable fields, and turns them back into an exception. The constructor recurses down
 * InnerException, and GetException recurses down the same chain. GetException rebuilds each level
 * as a plain Exception whose message is that level's ToString text, so the original exception
 * types are lost.
 */
using System;
using System.Runtime.Serialization;

namespace ObleNo.DTO.Common
{
    /// <summary>
    /// A DTO that represents exception in a cross-platform manner.
    /// </summary>
    [Serializable]
    public class ExceptionDto
    {
        [DataMember]
        public string TypeName { get; set; }

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public string StackTrace { get; set; }

        [DataMember]
        public ExceptionDto InnerException { get; set; }

        public ExceptionDto() { }

        public ExceptionDto(Exception ex)
        {
            // Name is the short type name, without its namespace.
            TypeName = ex.GetType().Name;
            Message = ex.Message;
            StackTrace = ex.StackTrace;

            if (ex.InnerException != null)
                InnerException = new ExceptionDto(ex.InnerException);
        }

        public override string ToString()
        {
            return $"{TypeName}\n{Message}\n\n{StackTrace}";
        }

        public Exception GetException()
        {
            return new Exception(ToString(), InnerException?.GetException());
        }
    }
}
