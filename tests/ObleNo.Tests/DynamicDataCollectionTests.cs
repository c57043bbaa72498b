/*
 * Each test builds rows through the staging calls or the People helper, then applies where, sort
 * or paging steps. It checks the names left in Data, in order, and QueryInfo.RecordsTotal. Inline
 * data pin down each string and numeric operator, including IgnoreCase. Other tests cover
 * top-level and nested conditions, multi-key sorting, and steps left pending by passing false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using ObleNo.DTO.DynamicQuery;
using Xunit;
using static ObleNo.DTO.DynamicQuery.QueryWhere;

namespace ObleNo.Tests
{
    /// <summary>
    /// Jobs 5 and 6: building a collection and querying it.
    /// </summary>
    public class DynamicDataCollectionTests
    {
        /// <summary>
        /// The names mix upper and lower case, so case-sensitive and case-insensitive string
        /// matches give different rows. In each numeric column bob holds the second-lowest value
        /// (Age 25, Score 2.5, Price 20), and the operator theories compare against it.
        /// </summary>
        private static DynamicDataCollection People()
        {
            var collection = new DynamicDataCollection();
            var rows = new (string Name, int Age, double Score, decimal Price, string Group)[]
            {
                ("Anna", 30, 1.5, 10m, "x"),
                ("bob", 25, 2.5, 20m, "y"),
                ("Carl", 35, 3.5, 30m, "x"),
                ("dora", 40, 4.5, 40m, "y"),
                ("Emil", 20, 5.5, 50m, "x"),
            };
            foreach (var row in rows)
            {
                // Beginning a row submits the one staged before it, so after the loop only the
                // fifth row is still waiting for a submit.
                collection.BeginNewDataRow();
                collection.AddDataToRow("Name", row.Name);
                collection.AddDataToRow("Age", row.Age);
                collection.AddDataToRow("Score", row.Score);
                collection.AddDataToRow("Price", row.Price);
                collection.AddDataToRow("Group", row.Group);
            }
            collection.SubmitCurrentDataRow();
            return collection;
        }

        /// <summary>
        /// Reads Name from Data in its current order, so the asserts check order as well as which
        /// rows survive.
        /// </summary>
        private static string[] Names(DynamicDataCollection collection)
        {
            return collection.Data.Select(x => x.GetMemberValue<string>("Name")).ToArray();
        }

        /// <summary>
        /// Value is an object, so a test can pass either a wrapped DynamicContextObject or a raw
        /// value; the condition defaults to And.
        /// </summary>
        private static QueryWhere Leaf(string field, PredicateOperator op, object value, PredicateCondition condition = PredicateCondition.And)
        {
            return new QueryWhere { Condition = condition, Field = field, Operator = op, Value = value };
        }

        /// <summary>
        /// Starts from a fresh People collection on every call, so filters from different asserts
        /// never stack.
        /// </summary>
        private static string[] Where(params QueryWhere[] filters)
        {
            var collection = People();
            collection.ApplyWhere(filters);
            return Names(collection);
        }

        [Fact]
        public void RowsAreStagedSubmittedAndAddedWhole()
        {
            var collection = new DynamicDataCollection();
            collection.AddDataToRow("Name", "Anna");
            // A second value for a name already in the staged row is dropped, so Anna stays.
            collection.AddDataToRow("Name", "ignored");
            collection.SubmitCurrentDataRow();
            // Submitting again with nothing staged adds no extra row, and beginning a row below
            // submits the staged bob.
            collection.SubmitCurrentDataRow();
            collection.AddDataToRow("Name", "bob");
            collection.BeginNewDataRow();
            collection.AddDataToRow("Name", "Carl");
            var whole = new DynamicDataRow();
            whole.TryAdd("Name", "dora");
            // The whole row is added at once and lands ahead of the still-staged Carl, who only
            // arrives at the final submit, giving Anna, bob, dora, Carl.
            collection.AddNewDataRow(whole);
            collection.SubmitCurrentDataRow();

            Assert.Equal(new[] { "Anna", "bob", "dora", "Carl" }, Names(collection));
        }

        [Fact]
        public void AColumnTypeNameRoundTripsItsType()
        {
            // The column stores its type as a full type name, and setting TypeName on an empty
            // column resolves Type back to decimal.
            var column = new DynamicDataSourceColumn(0, "Price", typeof(decimal));
            var copy = new DynamicDataSourceColumn { TypeName = column.TypeName };

            Assert.Equal("System.Decimal", column.TypeName);
            Assert.Equal(typeof(decimal), copy.Type);
        }

        [Fact]
        public void QuerySettingsFilterThenSortThenPage()
        {
            var collection = People();

            // Age > 20 keeps Anna 30, bob 25, Carl 35 and dora 40, and descending Age orders them
            // dora, Carl, Anna, bob. Skip 1 and Take 2 then leave Carl and Anna. RecordsTotal
            // counts the four filtered rows before paging.
            collection.ApplyQuerySettings(new QuerySettings
            {
                Where = new List<QueryWhere> { Leaf("Age", PredicateOperator.GreaterThan, DynamicContextObject.Create(20)) },
                Sorts = new List<QuerySort> { new QuerySort { PropertyName = "Age", Direction = QuerySortDirection.Descending } },
                Skip = 1,
                Take = 2,
            });

            Assert.Equal(new[] { "Carl", "Anna" }, Names(collection));
            Assert.Equal(4, collection.QueryInfo.RecordsTotal);
        }

        [Fact]
        public void StepsWithNothingToDoLeaveNothingPendingToSerialize()
        {
            var collection = new DynamicDataCollection();
            var serializer = new DataContractSerializer(typeof(DynamicDataCollection));

            // Passes only if both WriteObject calls finish, after an empty sort list and after a
            // QuerySettings with nothing set.
            collection.ApplySorting(new QuerySort[0]);
            serializer.WriteObject(new MemoryStream(), collection);
            collection.ApplyQuerySettings(new QuerySettings());
            serializer.WriteObject(new MemoryStream(), collection);
        }

        [Theory]
        [InlineData(PredicateOperator.Equals, "BOB", true, "bob")]
        [InlineData(PredicateOperator.Equals, "BOB", false, "")]
        [InlineData(PredicateOperator.NotEquals, "bob", true, "Anna,Carl,dora,Emil")]
        [InlineData(PredicateOperator.StartsWith, "d", true, "dora")]
        [InlineData(PredicateOperator.EndsWith, "L", true, "Carl,Emil")]
        [InlineData(PredicateOperator.Contains, "O", true, "bob,dora")]
        [InlineData(PredicateOperator.Between, "o", false, "bob,dora")]
        public void StringOperatorsFollowIgnoreCase(PredicateOperator op, string value, bool ignoreCase, string expected)
        {
            // Equals "BOB" finds bob only when case is ignored, and nothing otherwise. Between
            // with "o" and case kept yields bob and dora, the same rows a case-sensitive Contains
            // of "o" gives.
            var filter = Leaf("Name", op, DynamicContextObject.Create(value));
            filter.IgnoreCase = ignoreCase;

            Assert.Equal(expected, string.Join(",", Where(filter)));
        }

        [Theory]
        [InlineData("Age", PredicateOperator.LessThan, "Emil")]
        [InlineData("Age", PredicateOperator.LessThanOrEqual, "bob,Emil")]
        [InlineData("Age", PredicateOperator.Equals, "bob")]
        [InlineData("Age", PredicateOperator.NotEquals, "Anna,Carl,dora,Emil")]
        [InlineData("Age", PredicateOperator.GreaterThanOrEqual, "Anna,bob,Carl,dora")]
        [InlineData("Age", PredicateOperator.GreaterThan, "Anna,Carl,dora")]
        [InlineData("Age", PredicateOperator.Between, "bob")]
        [InlineData("Score", PredicateOperator.LessThan, "Anna")]
        [InlineData("Score", PredicateOperator.LessThanOrEqual, "Anna,bob")]
        [InlineData("Score", PredicateOperator.Equals, "bob")]
        [InlineData("Score", PredicateOperator.NotEquals, "Anna,Carl,dora,Emil")]
        [InlineData("Score", PredicateOperator.GreaterThanOrEqual, "bob,Carl,dora,Emil")]
        [InlineData("Score", PredicateOperator.GreaterThan, "Carl,dora,Emil")]
        [InlineData("Score", PredicateOperator.Between, "bob")]
        [InlineData("Price", PredicateOperator.LessThan, "Anna")]
        [InlineData("Price", PredicateOperator.LessThanOrEqual, "Anna,bob")]
        [InlineData("Price", PredicateOperator.Equals, "bob")]
        [InlineData("Price", PredicateOperator.NotEquals, "Anna,Carl,dora,Emil")]
        [InlineData("Price", PredicateOperator.GreaterThanOrEqual, "bob,Carl,dora,Emil")]
        [InlineData("Price", PredicateOperator.GreaterThan, "Carl,dora,Emil")]
        [InlineData("Price", PredicateOperator.Between, "bob")]
        public void NumericOperatorsCompareWithBobsValue(string field, PredicateOperator op, string expected)
        {
            // Each field is compared with bob's own value. Equals and Between keep only bob, and
            // LessThan keeps what lies below him (Emil for Age, Anna for Score and Price). Kept
            // rows stay in their original order.
            var value = field == "Age" ? DynamicContextObject.Create(25)
                : field == "Score" ? DynamicContextObject.Create(2.5)
                : (DynamicContextObject)DynamicContextObject.Create(20m);

            Assert.Equal(expected, string.Join(",", Where(Leaf(field, op, value))));
        }

        [Fact]
        public void AnUnwrappedValueComparesByEqualsAndIgnoresTheOperator()
        {
            // Under Contains, a raw "Carl" matches only the exact name and "carl" matches nothing,
            // so the unwrapped value neither uses the operator nor ignores case.
            Assert.Equal(new[] { "Carl" }, Where(Leaf("Name", PredicateOperator.Contains, "Carl")));
            Assert.Empty(Where(Leaf("Name", PredicateOperator.Contains, "carl")));
        }

        [Fact]
        public void EveryTopLevelFilterMustPass()
        {
            // Group x keeps Anna, Carl and Emil, Age >= 30 keeps Anna, Carl and dora, and only the
            // rows in both survive.
            var names = Where(
                Leaf("Group", PredicateOperator.Equals, DynamicContextObject.Create("x")),
                Leaf("Age", PredicateOperator.GreaterThanOrEqual, DynamicContextObject.Create(30)));

            Assert.Equal(new[] { "Anna", "Carl" }, names);
        }

        [Fact]
        public void ComplexNodesJoinTheirChildrenWithAnd()
        {
            // Group y keeps bob and dora, Age < 30 keeps bob and Emil, and joining them with And
            // leaves bob.
            var node = new QueryWhere
            {
                IsComplex = true,
                Predicate = new List<QueryWhere>
                {
                    Leaf("Group", PredicateOperator.Equals, DynamicContextObject.Create("y")),
                    Leaf("Age", PredicateOperator.LessThan, DynamicContextObject.Create(30)),
                },
            };

            Assert.Equal(new[] { "bob" }, Where(node));
        }

        [Fact]
        public void ComplexNodesJoinAnOrChildWithoutKeepingEveryRow()
        {
            // Neither child sets IgnoreCase, yet "a" matches Anna and "BOB" matches bob, so the
            // default ignores case. The Or child adds bob to Anna rather than widening the result
            // to every row.
            var node = new QueryWhere
            {
                IsComplex = true,
                Predicate = new List<QueryWhere>
                {
                    Leaf("Name", PredicateOperator.StartsWith, DynamicContextObject.Create("a")),
                    Leaf("Name", PredicateOperator.Equals, DynamicContextObject.Create("BOB"), PredicateCondition.Or),
                },
            };

            Assert.Equal(new[] { "Anna", "bob" }, Where(node));

            // Two Or children give exactly bob and dora. An Or chain seeded with an always-true
            // predicate would keep every row, and this expectation rules that out.
            node.Predicate = new List<QueryWhere>
            {
                Leaf("Name", PredicateOperator.Equals, DynamicContextObject.Create("bob"), PredicateCondition.Or),
                Leaf("Name", PredicateOperator.Equals, DynamicContextObject.Create("dora"), PredicateCondition.Or),
            };

            Assert.Equal(new[] { "bob", "dora" }, Where(node));
        }

        [Fact]
        public void AnOrLeafKeepsOnlyItsMatches()
        {
            var filter = Leaf("Name", PredicateOperator.Equals, DynamicContextObject.Create("bob"), PredicateCondition.Or);

            Assert.Equal(new[] { "bob" }, Where(filter));
        }

        [Fact]
        public void ALeafWithoutConditionThrows()
        {
            // The condition is passed as 0, and ApplyWhere is expected to throw
            // ArgumentOutOfRangeException for it.
            var filter = Leaf("Name", PredicateOperator.Equals, DynamicContextObject.Create("bob"), 0);

            Assert.Throws<ArgumentOutOfRangeException>(() => Where(filter));
        }

        [Fact]
        public void SortingUsesEveryKeyInItsDirection()
        {
            var collection = People();

            // Group descending puts y (bob 25, dora 40) before x (Emil 20, Anna 30, Carl 35), and
            // Age ascending orders the rows within each group.
            collection.ApplySorting(new[]
            {
                new QuerySort { PropertyName = "Group", Direction = QuerySortDirection.Descending },
                new QuerySort { PropertyName = "Age", Direction = QuerySortDirection.Ascending },
            });

            Assert.Equal(new[] { "bob", "dora", "Emil", "Anna", "Carl" }, Names(collection));
        }

        [Fact]
        public void PagingCountsTheRowsBeforeSkipAndTake()
        {
            var collection = People();

            // Skipping 3 of the five rows leaves dora and Emil. Take 5 asks for more than remain
            // and returns both, while RecordsTotal stays 5.
            collection.ApplyPagination(3, 5);

            Assert.Equal(new[] { "dora", "Emil" }, Names(collection));
            Assert.Equal(5, collection.QueryInfo.RecordsTotal);
        }

        [Fact]
        public void StepsLeftPendingChainIntoTheNext()
        {
            var collection = People();

            // Passing false queues the step without changing Data, as the counts of 5 show.
            collection.ApplyWhere(new[] { Leaf("Group", PredicateOperator.Equals, DynamicContextObject.Create("x")) }, false);
            Assert.Equal(5, collection.Data.Count);
            collection.ApplySorting(new[] { new QuerySort { PropertyName = "Name", Direction = QuerySortDirection.Descending } }, false);
            Assert.Equal(5, collection.Data.Count);
            // Even queued, paging already sets RecordsTotal to 3, the Group x rows.
            collection.ApplyPagination(0, 2, false);
            Assert.Equal(3, collection.QueryInfo.RecordsTotal);
            // Running this step applies the queue in order. Group x sorted by Name descending
            // gives Emil, Carl, Anna; the queued Take 2 keeps Emil and Carl; this Skip 1 leaves
            // Carl.
            collection.ApplyPagination(1, null);

            Assert.Equal(new[] { "Carl" }, Names(collection));
        }
    }
}
