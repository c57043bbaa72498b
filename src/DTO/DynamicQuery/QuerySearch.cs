/*
 * Holds a search request: a key, an operator given as text, the fields to search, and whether case
 * is ignored.
 */
using System.Collections.Generic;
using JetBrains.Annotations;

namespace ObleNo.DTO.DynamicQuery
{
    public class QuerySearch
    {
        [NotNull] public List<string> Fields { get; set; }

        public bool IgnoreCase { get; set; }

        [NotNull] public string Key { get; set; }

        [NotNull] public string Operator { get; set; }
    }
}
