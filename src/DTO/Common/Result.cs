/*
 * Carries the outcome of an operation as a serializable object: a success flag, short and detailed
 * messages, an optional fail reason and a captured exception. OperationResult holds the state and
 * the logic for throwing and for walking inner exceptions. Result, Ok and Error, and their generic
 * forms that add a Value, differ mainly in which flags their constructors set. Subclass
 * constructors that name no base constructor run OperationResult(), which sets Successful to true,
 * so the failure types set it back to false afterwards. Copy constructors move all six status
 * fields across, and Map uses one to re-type a result.
 */
using System;
using System.Runtime.Serialization;

namespace ObleNo.DTO.Common
{
    /// <summary>
    /// Marked for both data-contract and binary serialization; only the [DataMember] properties
    /// form the data contract.
    /// </summary>
    [DataContract(Namespace = "OperationResult")]
    [Serializable]
    public class OperationResult
    {
        [DataMember]
        public string DetailedMessage { get; set; }

        [DataMember]
        public ExceptionDto ExceptionDto { get; set; }

        [DataMember]
        public OperationFailReason? OperationFailReason { get; set; }

        [DataMember]
        public string ShortMessage { get; set; }

        /// <summary>
        /// True, wenn der Aufruf erfolgreich war.
        /// </summary>
        [DataMember]
        public bool Successful { get; set; }

        /// <summary>
        /// Der Aufrufer der Methode wünscht beim Eintreten eines Fehlers die Auslösung einer Exception.
        /// </summary>
        [DataMember]
        public bool ThrowException { get; set; }

        /// <summary>
        /// Starts from ShortMessage and appends a blank line plus DetailedMessage only when the
        /// detail has visible text. For example, "Saved" with detail "3 rows" gives "Saved\n\n3
        /// rows", while a whitespace-only detail gives just "Saved".
        /// </summary>
        public override string ToString()
        {
            var str = ShortMessage; 
            if (!string.IsNullOrWhiteSpace(DetailedMessage))
            {
                str += "\n\n"+DetailedMessage;
            }

            return str;
        }
        /// <summary>
        /// Does nothing on success. On failure the message depends on ExceptionDto: without one,
        /// ShortMessage and DetailedMessage are joined with " \n\n ". With one and no ShortMessage,
        /// only the captured message is used. With both, the joined text becomes the message and
        /// the captured message becomes the inner exception. The thrown type is always plain
        /// Exception.
        /// </summary>
        public void ThrowIfNotSuccessful()
        {
            if (!Successful)
            {
                if (ExceptionDto == null)
                {
                    throw new Exception(ShortMessage + " \n\n " + DetailedMessage);
                }
                else
                {
                    if (ShortMessage == null)
                    {
                        throw new Exception(ExceptionDto.Message);
                    }
                    else
                    {
                        throw new Exception(ShortMessage + " \n\n " + DetailedMessage, new Exception(ExceptionDto.Message));
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when no exception was captured; otherwise it hands the work to
        /// ExceptionDto.GetException.
        /// </summary>
        public Exception GetException()
        {
            return ExceptionDto?.GetException();
        }

        /// <summary>
        /// The default state is success with no messages, and every derived parameterless
        /// constructor starts from it.
        /// </summary>
        public OperationResult()
        {
            Successful = true;
        }

        /// <summary>
        /// Chains to the parameterless constructor, so a result built from messages alone counts as
        /// successful.
        /// </summary>
        public OperationResult(string shortMessage, string detailedMessage = null) : this()
        {
            ShortMessage = shortMessage;
            DetailedMessage = detailedMessage;
        }

        /// <summary>
        /// Does not chain to the parameterless constructor: it marks failure with the given reason
        /// and leaves both messages and ExceptionDto null.
        /// </summary>
        public OperationResult(OperationFailReason operationFailReason)
        {
            Successful = false;
            OperationFailReason = operationFailReason;
        }

        /// <summary>
        /// Wraps the exception, if any, into an ExceptionDto; a null exception leaves ExceptionDto
        /// null and Successful as passed.
        /// </summary>
        public OperationResult(bool successful, string shortMessage, string detailedMessage = null,
            Exception exception = null)
        {
            Successful = successful;
            ShortMessage = shortMessage;
            DetailedMessage = detailedMessage;
            if (exception != null)
            {
                ExceptionDto = new ExceptionDto(exception);
            }
        }

        /// <summary>
        /// Always produces a failure. The messages come from GetBaseException, the innermost
        /// exception, while ExceptionDto is built from the exception as passed. For example, an
        /// outer exception wrapping one with message "disk full" gives ShortMessage "disk full",
        /// and DetailedMessage "disk full" followed by a newline and that inner exception's stack
        /// trace.
        /// </summary>
        public OperationResult(Exception exception, bool throwException = false)
        {
            if (exception != null)
            {
                ExceptionDto = new ExceptionDto(exception);
            }
            ThrowException = throwException;
            Successful = false;
            ShortMessage = exception?.GetBaseException().Message;
            DetailedMessage = exception?.GetBaseException().Message+"\n"+ exception?.GetBaseException().StackTrace;
        }

        /// <summary>
        /// Follows the InnerException links from ExceptionDto to the last one. It returns
        /// ExceptionDto itself when there is no inner link, and null when nothing was captured.
        /// </summary>
        public ExceptionDto GetMostInnerException()
        {
            if (ExceptionDto == null)
            {
                return null;
            }
            var mostInner = ExceptionDto;
            while (mostInner.InnerException != null)
            {
                mostInner = mostInner.InnerException;
            }

            return mostInner;
        }
    }

    [Serializable]
    public class Result : OperationResult
    {
        public Result()
        {
            Successful = true;
        }

        public Result(Exception exception, bool throwException = false) : base(exception, throwException)
        {
        }

        /// <summary>
        /// Copies all six status fields from op, so a Result made from a failed OperationResult
        /// stays failed with the same messages.
        /// </summary>
        public Result(OperationResult op)
        {
            Successful = op.Successful;
            ExceptionDto = op.ExceptionDto;
            ShortMessage = op.ShortMessage;
            DetailedMessage = op.DetailedMessage;
            OperationFailReason = op.OperationFailReason;
            ThrowException = op.ThrowException;
        }
    }


    /// <summary>
    /// Ein Ok Result entspricht einem erfolgreichen Ergebnis. Die ShortMessage wird
    /// dem Anwender typischerweise angezeigt, die DetailedMessage kann detallierte Informationen
    /// enthalten, die auch in einem Zusatzbereich verfügbar sein können.
    /// </summary>
    [Serializable]
    public class Ok : Result
    {
        /// <summary>
        /// Runs Result(), so Successful is true; the message overloads below do the same before
        /// setting their text.
        /// </summary>
        public Ok()
        {
        }

        public Ok(string message)
        {
            ShortMessage = message;
        }

        public Ok(string message, string details)
        {
            ShortMessage = message;
            DetailedMessage = details;
        }
    }

    /// <summary>
    /// Ein Error entspricht einem nicht erfolgreichen Ergebnis. Die ShortMessage wird
    /// dem Anwender typischerweise angezeigt, die DetailedMessage kann detallierte Informationen
    /// enthalten, die auch in einem Zusatzbereich verfügbar sein können.
    /// </summary>
    [Serializable]
    public class Error : Result
    {
        /// <summary>
        /// The implicit base Result() has already set Successful to true; this line turns it to
        /// false.
        /// </summary>
        public Error()
        {
            Successful = false;
        }

        /// <summary>
        /// Copies all six status fields from operationResult unchanged.
        /// </summary>
        public Error(OperationResult operationResult)
        {
            Successful = operationResult.Successful;
            ExceptionDto = operationResult.ExceptionDto;
            ShortMessage = operationResult.ShortMessage;
            DetailedMessage = operationResult.DetailedMessage;
            OperationFailReason = operationResult.OperationFailReason;
            ThrowException = operationResult.ThrowException;
        }

        /// <summary>
        /// Runs the parameterless base first, then overrides Successful to false before storing the
        /// message.
        /// </summary>
        public Error(string message)
        {
            Successful = false;
            ShortMessage = message;
        }

        public Error(string message, string details)
        {
            Successful = false;
            ShortMessage = message;
            DetailedMessage = details;
        }

        /// <summary>
        /// Passes to the exception-based OperationResult constructor, which marks failure and fills
        /// the messages from the innermost exception.
        /// </summary>
        public Error(Exception exception, bool throwException = false) : base(exception, throwException)
        {
        }

        public static implicit operator Error(Ok ok)
        {
            return new Error(ok);
        }
    }

    [Serializable]
    public class Result<T> : OperationResult
    {
        /// <summary>
        /// Holds the payload; it stays default when the result is built from another result or from
        /// an exception.
        /// </summary>
        [DataMember]
        public T Value { get; set; }

        public Result()
        {
        }

        /// <summary>
        /// Runs the parameterless base first, so a result created with just a value is successful.
        /// </summary>
        public Result(T value)
        {
            Value = value;
        }

        /// <summary>
        /// Copies the status of op and resets Value to default, even if op is itself a Result with
        /// a value.
        /// </summary>
        public Result(OperationResult op)
        {
            Successful = op.Successful;
            ExceptionDto = op.ExceptionDto;
            ShortMessage = op.ShortMessage;
            DetailedMessage = op.DetailedMessage;
            OperationFailReason = op.OperationFailReason;
            ThrowException = op.ThrowException;
            Value = default;
        }

        public Result(Exception exception, bool throwException = false) : base(exception, throwException)
        {
        }

        /// <summary>
        /// Re-types the result by building a Result&lt;O&gt; from this one's status fields. The
        /// messages and success flag carry over, but Value becomes default(O). For example, a
        /// failed Result&lt;int&gt; mapped to Result&lt;string&gt; keeps its error text and has a
        /// null Value.
        /// </summary>
        public Result<O> Map<O>()
        {
            return new Result<O>(this);
        }
    }

    [Serializable]
    public class Ok<T> : Result<T>
    {
        public Ok()
        {
        }

        public Ok(T value) : base(value)
        {
        }

        public Ok(T value, string message)
        {
            Value = value;
            ShortMessage = message;
        }

        public Ok(T value, string message, string details)
        {
            Value = value;
            ShortMessage = message;
            DetailedMessage = details;
        }
    }

    [Serializable]
    public class Error<T> : Result<T>
    {
        /// <summary>
        /// The implicit base Result&lt;T&gt;() runs OperationResult(), which sets Successful to
        /// true, so this line marks the failure.
        /// </summary>
        public Error()
        {
            Successful = false;
        }

        public Error(OperationResult operationResult)
        {
            Successful = operationResult.Successful;
            ExceptionDto = operationResult.ExceptionDto;
            ShortMessage = operationResult.ShortMessage;
            DetailedMessage = operationResult.DetailedMessage;
            OperationFailReason = operationResult.OperationFailReason;
            ThrowException = operationResult.ThrowException;
        }

        public Error(string message)
        {
            Successful = false;
            ShortMessage = message;
        }

        public Error(string message, string details)
        {
            Successful = false;
            ShortMessage = message;
            DetailedMessage = details;
        }

        public Error(Exception exception, bool throwException = false) : base(exception, throwException)
        {
        }

        public static implicit operator Error<T>(Ok<T> ok)
        {
            return new Error<T>(ok);
        }
    }
}
