/*
 * Turns a caught exception with an inner cause into an ExceptionDto and checks the copied short
 * type names, messages, stack trace and inner chain. It then rebuilds plain exceptions with
 * GetException.
 */
using System;
using ObleNo.DTO.Common;
using Xunit;

namespace ObleNo.Tests
{
    /// <summary>
    /// Job 2: an exception chain becomes a DTO chain and is rebuilt as plain exceptions.
    /// </summary>
    public class ExceptionDtoTests
    {
        [Fact]
        public void AnExceptionChainTravelsAsDtosAndIsRebuilt()
        {
            Exception caught;
            try
            {
                throw new InvalidOperationException("outer", new ArgumentException("inner"));
            }
            catch (Exception e)
            {
                caught = e;
            }

            var dto = new ExceptionDto(caught);

            Assert.Equal("InvalidOperationException", dto.TypeName);
            Assert.Equal("outer", dto.Message);
            Assert.Contains(nameof(AnExceptionChainTravelsAsDtosAndIsRebuilt), dto.StackTrace);
            Assert.Equal("ArgumentException", dto.InnerException.TypeName);
            Assert.Equal("inner", dto.InnerException.Message);
            Assert.Null(dto.InnerException.InnerException);

            var rebuilt = dto.GetException();

            Assert.Equal(typeof(Exception), rebuilt.GetType());
            // Each rebuilt level is a plain Exception whose message joins type name, message, a
            // blank line and the stack trace. The inner exception was never thrown by itself, so
            // its message ends after the blank line.
            Assert.Equal($"InvalidOperationException\nouter\n\n{dto.StackTrace}", rebuilt.Message);
            Assert.Equal("ArgumentException\ninner\n\n", rebuilt.InnerException.Message);
            Assert.Null(rebuilt.InnerException.InnerException);
        }
    }
}
