/*
 * Builds expression predicates from True and False seeds, joins them with And, Or and Not, and
 * runs them through Queryable.Where over integers and strings.
 */
using System.Linq;
using ObleNo.DTO.DynamicQuery;
using Xunit;

namespace ObleNo.Tests
{
    /// <summary>
    /// Job 7: composed expression predicates run through Queryable.Where.
    /// </summary>
    public class PredicateBuilderExtensionTests
    {
        [Fact]
        public void ComposedPredicatesRunInQueryableWhere()
        {
            var numbers = Enumerable.Range(1, 10).AsQueryable();

            // Or chains start from False and And chains from True, so the seed never decides the
            // outcome. Here 1 and 2 pass through x < 3, and the evens pass through x % 2 == 0.
            var evenOrSmall = PredicateBuilderExtension.False<int>().Or(x => x % 2 == 0).Or(x => x < 3);
            var evenAndLarge = PredicateBuilderExtension.True<int>().And(x => x % 2 == 0).And(x => x > 6);

            Assert.Equal(new[] { 1, 2, 4, 6, 8, 10 }, numbers.Where(evenOrSmall).ToArray());
            Assert.Equal(new[] { 8, 10 }, numbers.Where(evenAndLarge).ToArray());
            // Not inverts the whole Or chain, leaving the odd numbers from 3 up.
            Assert.Equal(new[] { 3, 5, 7, 9 }, numbers.Where(evenOrSmall.Not()).ToArray());
        }

        [Fact]
        public void TrueAndFalseKeepEveryOrNoElementOfAnyType()
        {
            var words = new[] { "a", "b" }.AsQueryable();

            Assert.Equal(words, words.Where(PredicateBuilderExtension.True<string>()));
            Assert.Empty(words.Where(PredicateBuilderExtension.False<string>()));
        }
    }
}
