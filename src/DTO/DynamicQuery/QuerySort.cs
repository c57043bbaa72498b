/*
 * Names one row field and the direction to order it; list position sets priority.
 */
using JetBrains.Annotations;

namespace ObleNo.DTO.DynamicQuery
{
    public class QuerySort
    {
        public QuerySortDirection Direction { get; set; }

        [NotNull]
        public string PropertyName { get; set; }
    }
}
