/*
 * Builds results from values, messages and exceptions, then checks Successful, the messages,
 * ExceptionDto, ToString, Map, and the exception ThrowIfNotSuccessful raises in each state.
 */
using System;
using ObleNo.DTO.Common;
using Xunit;

namespace ObleNo.Tests
{
    /// <summary>
    /// Job 1: success and failure results, their messages, exceptions and mapping.
    /// </summary>
    public class ResultTests
    {
        /// <summary>
        /// Both exceptions are actually thrown, so the returned outer InvalidOperationException and
        /// its ArgumentException cause carry stack traces naming this helper.
        /// </summary>
        private static Exception Thrown()
        {
            try
            {
                try
                {
                    throw new ArgumentException("inner cause");
                }
                catch (Exception e)
                {
                    throw new InvalidOperationException("outer", e);
                }
            }
            catch (Exception e)
            {
                return e;
            }
        }

        [Fact]
        public void ResultsAreBuiltReadMappedAndRethrown()
        {
            // The arguments are the value, short message and detailed message; ToString joins the
            // two messages with a blank line.
            var ok = new Ok<int>(7, "done", "all rows");
            Assert.True(ok.Successful);
            Assert.Equal("done\n\nall rows", ok.ToString());

            // The assignment relies on a conversion from Ok<int> to Error<int>, and the converted
            // result keeps the success flag and the detailed message.
            Error<int> handedOn = ok;
            Assert.True(handedOn.Successful);
            Assert.Equal("all rows", handedOn.DetailedMessage);

            // ShortMessage comes from the innermost cause, while GetException rebuilds the whole
            // chain with the outer message on top.
            var failed = new Result<int>(Thrown());
            Assert.False(failed.Successful);
            Assert.Equal("inner cause", failed.ShortMessage);
            Assert.Equal("ArgumentException", failed.GetMostInnerException().TypeName);
            Assert.Contains("outer", failed.GetException().Message);
            Assert.Contains("inner cause", failed.GetException().InnerException.Message);

            // Mapping shares the same ExceptionDto instance and leaves Value at its default, null
            // for string.
            var mapped = failed.Map<string>();
            Assert.False(mapped.Successful);
            Assert.Same(failed.ExceptionDto, mapped.ExceptionDto);
            Assert.Null(mapped.Value);

            var thrown = Assert.Throws<Exception>(() => new Error("failed", "why").ThrowIfNotSuccessful());
            Assert.Equal("failed \n\n why", thrown.Message);
        }

        [Fact]
        public void ToStringLeavesOutAnEmptyDetail()
        {
            Assert.Equal("saved", new Ok("saved", "  ").ToString());
            Assert.Equal("saved", new OperationResult("saved").ToString());
        }

        [Fact]
        public void ThrowIfNotSuccessfulTakesOneBranchPerState()
        {
            new Ok("fine").ThrowIfNotSuccessful();

            // With no messages set, only the separator " \n\n " is thrown, and no inner exception
            // is attached.
            var plain = Assert.Throws<Exception>(() => new OperationResult(OperationFailReason.Failed).ThrowIfNotSuccessful());
            Assert.Equal(" \n\n ", plain.Message);
            Assert.Null(plain.InnerException);

            var fromException = new Error(new InvalidOperationException("boom"));
            // With ShortMessage cleared, the thrown exception carries only the original message
            // "boom" and no inner exception.
            fromException.ShortMessage = null;
            var bare = Assert.Throws<Exception>(() => fromException.ThrowIfNotSuccessful());
            Assert.Equal("boom", bare.Message);
            Assert.Null(bare.InnerException);

            // ShortMessage is "boom" and DetailedMessage is "boom\n", since the unthrown exception
            // has no stack trace. The rebuilt original becomes the inner exception.
            var wrapped = Assert.Throws<Exception>(() => new Error(new InvalidOperationException("boom")).ThrowIfNotSuccessful());
            Assert.Equal("boom \n\n boom\n", wrapped.Message);
            Assert.Equal("boom", wrapped.InnerException.Message);
        }

        [Fact]
        public void AResultFromAnExceptionTakesItsMessagesFromTheBaseException()
        {
            // The second argument sets ThrowException. The messages come from the base exception,
            // with a stack trace naming Thrown, while ExceptionDto keeps the outer type.
            var result = new Error(Thrown(), true);

            Assert.False(result.Successful);
            Assert.True(result.ThrowException);
            Assert.Equal("inner cause", result.ShortMessage);
            Assert.StartsWith("inner cause\n", result.DetailedMessage);
            Assert.Contains(nameof(Thrown), result.DetailedMessage);
            Assert.Equal("InvalidOperationException", result.ExceptionDto.TypeName);
        }

        [Fact]
        public void AResultFromANullExceptionFailsWithoutDetails()
        {
            // All four constructors accept a null exception and yield a failure with no DTO, a
            // null short message and a DetailedMessage of just "\n".
            OperationResult[] results = { new Result((Exception)null), new Error((Exception)null), new Result<int>((Exception)null), new Error<int>((Exception)null) };

            foreach (var result in results)
            {
                Assert.False(result.Successful);
                Assert.Null(result.ExceptionDto);
                Assert.Null(result.ShortMessage);
                Assert.Equal("\n", result.DetailedMessage);
            }
        }

        [Fact]
        public void WithoutExceptionDetailsTheExceptionGettersReturnNull()
        {
            var result = new Error("failed");

            Assert.Null(result.GetException());
            Assert.Null(result.GetMostInnerException());
        }

        [Fact]
        public void MapCarriesTheStatusAndResetsTheValue()
        {
            // Mapping a success keeps the flag and message and resets the int value to 0.
            var mapped = new Ok<int>(5, "fine").Map<int>();

            Assert.True(mapped.Successful);
            Assert.Equal("fine", mapped.ShortMessage);
            Assert.Equal(0, mapped.Value);
        }
    }
}
