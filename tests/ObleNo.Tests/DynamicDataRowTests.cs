/*
 * Members reach a DynamicDataRow through dynamic member syntax or TryAdd, and are read back
 * dynamically, by GetMemberValue, or by its typed form. The tests also check that wrapped values
 * expose Value and UntypedValue alike, that adding and setting differ, and how missing and null
 * members read.
 */
using Microsoft.CSharp.RuntimeBinder;
using ObleNo.DTO.DynamicQuery;
using Xunit;

namespace ObleNo.Tests
{
    /// <summary>
    /// Job 4: members of a dynamic row and the values that wrap them.
    /// </summary>
    public class DynamicDataRowTests
    {
        [Fact]
        public void MembersSetOnARowReadBackThroughEveryAccessor()
        {
            dynamic row = new DynamicDataRow();
            row.Name = "Anna";
            var typed = (DynamicDataRow)row;
            typed.TryAdd("Age", 30);

            Assert.Equal("Anna", (string)row.Name);
            Assert.Equal(30, (int)row.Age);
            Assert.Equal("Anna", typed.GetMemberValue("Name"));
            Assert.Equal(30, typed.GetMemberValue<int>("Age"));

            // CreateDynamic with a long produces a DynamicContextObject<long> whose typed and
            // untyped values both hold 5.
            var wide = (DynamicContextObject<long>)DynamicContextObject.CreateDynamic(5L);
            Assert.Equal(5L, wide.Value);
            Assert.Equal(5L, wide.UntypedValue);

            var created = DynamicContextObject.Create(2.5m);
            Assert.Equal(2.5m, created.UntypedValue);
        }

        [Fact]
        public void TryAddKeepsTheFirstValueAndSettingAgainReplaces()
        {
            var row = new DynamicDataRow();
            Assert.True(row.TryAdd("Name", "Anna"));
            Assert.False(row.TryAdd("Name", "Bob"));
            Assert.Equal("Anna", row.GetMemberValue("Name"));

            // Unlike TryAdd, dynamic assignment overwrites the existing member.
            dynamic dyn = row;
            dyn.Name = "Bob";
            Assert.Equal("Bob", row.GetMemberValue("Name"));
        }

        [Fact]
        public void AbsentAndNullMembersReadDifferently()
        {
            var row = new DynamicDataRow();
            row.TryAdd("Empty", null);
            dynamic dyn = row;

            Assert.Null(dyn.Empty);
            // A null stored under Empty reads as null, but a member never added throws during
            // dynamic binding. GetMemberValue gives null for it, and the generic form gives 0 for
            // both.
            Assert.Throws<RuntimeBinderException>(() => (object)dyn.Missing);
            Assert.Null(row.GetMemberValue("Missing"));
            Assert.Equal(0, row.GetMemberValue<int>("Missing"));
            Assert.Equal(0, row.GetMemberValue<int>("Empty"));
            Assert.Equal(new[] { "Empty" }, row.GetDynamicMemberNames());
        }
    }
}
