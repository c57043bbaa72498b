/*
 * Stages five name and age rows into a dynamic collection and runs one query that filters, sorts
 * and trims them. It then prints the remaining rows and the filtered total. After that, a thrown
 * exception becomes a failed Result that is printed, and a log callback writes one info entry.
 */
using System;
using System.Collections.Generic;
using ObleNo.DTO.Common;
using ObleNo.DTO.DynamicQuery;

namespace ObleNo.Example
{
    /// <summary>
    /// Fills, queries and prints a dynamic collection, reports a caught exception as a result and
    /// logs one entry.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var people = new DynamicDataCollection();
            foreach (var (name, age) in new[] { ("Anna", 30), ("Bob", 25), ("Carl", 35), ("Dora", 40), ("Emil", 20) })
            {
                people.BeginNewDataRow();
                people.AddDataToRow("Name", name);
                people.AddDataToRow("Age", age);
            }
            // Each BeginNewDataRow submits the row staged before it, so without this last submit
            // Emil would never reach the collection.
            people.SubmitCurrentDataRow();

            people.ApplyQuerySettings(new QuerySettings
            {
                Where = new List<QueryWhere>
                {
                    new QueryWhere
                    {
                        // The value is wrapped because the collection tests show a raw value is
                        // compared by equality and its operator is ignored. Age >= 25 keeps four
                        // rows, sorting descending gives Dora, Carl, Anna and Bob, and Take 3
                        // drops Bob.
                        Condition = QueryWhere.PredicateCondition.And,
                        Field = "Age",
                        Operator = QueryWhere.PredicateOperator.GreaterThanOrEqual,
                        Value = DynamicContextObject.Create(25),
                    },
                },
                Sorts = new List<QuerySort> { new QuerySort { PropertyName = "Age", Direction = QuerySortDirection.Descending } },
                Take = 3,
            });

            foreach (var row in people.Data)
            {
                Console.WriteLine($"{row.GetMemberValue("Name")}, {row.GetMemberValue("Age")}");
            }
            // RecordsTotal counts the rows left after filtering and before Take, so it prints 4.
            Console.WriteLine($"RecordsTotal: {people.QueryInfo?.RecordsTotal}");

            Result result;
            try
            {
                throw new InvalidOperationException("The printer is out of paper.");
            }
            catch (Exception e)
            {
                result = new Result(e);
            }
            Console.WriteLine($"Successful: {result.Successful}");
            Console.WriteLine(result);

            Action<LogEntry> log = entry => Console.WriteLine(entry);
            log.Log(LogEntry.LogType.Info, "Example finished.");
        }
    }
}
