/*
 * Holds a table of dynamic rows with column descriptions, and filters, sorts and pages those rows
 * in memory. Rows are built by staging fields in _currentDataRow through AddDataToRow, then moving
 * that row into Data with BeginNewDataRow or SubmitCurrentDataRow. The query steps share
 * _currentQueryable: each one starts from the pending query or from Data and adds LINQ operators.
 * By default each step then replaces Data with the result and clears the pending query; passing
 * materializeAfter false lets steps chain. Filters are expression trees from CreatePredicate that
 * call Matches on each row. ApplyQuerySettings runs filtering, then sorting, then paging.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using JetBrains.Annotations;

namespace ObleNo.DTO.DynamicQuery
{
    /// <summary>
    /// A DTO collection that is meant to be used as a sub-element in a transmission payload to hold as many or a few
    /// properties as desired for a given type. Objects of this class can be filtered, queried, paginated etc (see methods)
    /// to reduce the number of properties on the target instances (i.e. <see cref="DynamicDataRow"/>s). Use the
    /// <see cref="SubmitCurrentDataRow"/> method to submit the previous instance and add a new one while calling
    /// <see cref="AddDataToRow"/>.
    /// </summary>
    [DataContract]
    [Serializable]
    public class DynamicDataCollection
    {
        [DataMember]
        public List<DynamicDataSourceColumn> Columns { get; set; }

        [DataMember]
        public List<DynamicDataRow> Data { get; set; }

        [IgnoreDataMember]
        [XmlIgnore]
        public bool IsQueried => QueryRequest != null;

        [DataMember]
        [CanBeNull]
        public QueryInfo QueryInfo { get; set; }

        [DataMember]
        [CanBeNull]
        public QuerySettings QueryRequest { get; set; }

        /// <summary>
        /// This row is used to stage properties before it is added to the data.
        /// </summary>
        [DataMember]
        private DynamicDataRow _currentDataRow;

        /// <summary>
        /// This property represents the state of the "Data" property during query filtration. A filtration
        /// method (see Queryable.OrderBy etc.) returns an IQueryable, which must be materialized via ToList() or
        /// similar action.
        /// </summary>
        [DataMember]
        private IQueryable<DynamicDataRow> _currentQueryable;

        /// <summary>
        /// Data, Columns and QueryInfo start non-null, so ApplyPagination records RecordsTotal
        /// unless QueryInfo is later set to null.
        /// </summary>
        public DynamicDataCollection()
        {
            Data = new List<DynamicDataRow>();

            Columns = new List<DynamicDataSourceColumn>();

            QueryInfo = new QueryInfo();
        }

        /// <summary>
        /// Starts a staged row when none exists. A key already in the staged row keeps its first
        /// value, because TryAdd refuses duplicates and its false result is dropped here.
        /// </summary>
        public void AddDataToRow(string key, object data)
        {
            if (_currentDataRow == null)
                BeginNewDataRow();

            _currentDataRow.TryAdd(key, data);
        }

        /// <summary>
        /// Often used when reading a DataTable object.
        /// </summary>
        public void AddNewDataRow(DynamicDataRow dataRow)
        {
            // Appends straight to Data, bypassing the staged row, so a row that is still staged
            // lands after this one when it is submitted.
            Data.Add(dataRow);
        }

        /// <summary>
        /// Every step materializes, so Data is rewritten after each one. Filtering before paging
        /// makes RecordsTotal count only matching rows, and sorting before paging makes each page
        /// come from the sorted order.
        /// </summary>
        public void ApplyQuerySettings(QuerySettings querySettings)
        {
            ApplyWhere(querySettings);
            ApplySorting(querySettings);
            ApplyPagination(querySettings);
        }

        /// <summary>
        /// Any staged row is committed to Data before the new one takes its place. Passing an
        /// existing row stages it, so later AddDataToRow calls add fields to it.
        /// </summary>
        public void BeginNewDataRow(DynamicDataRow dataRow = null)
        {
            if (_currentDataRow != null)
                Data.Add(_currentDataRow);

            _currentDataRow = dataRow ?? new DynamicDataRow();
        }

        /// <summary>
        /// The last staged row reaches Data only through this call or another BeginNewDataRow. With
        /// nothing staged, this call does nothing.
        /// </summary>
        public void SubmitCurrentDataRow()
        {
            if (_currentDataRow == null) return;
            Data.Add(_currentDataRow);
            _currentDataRow = null;
        }

        /// <summary>
        /// Builds an expression tree rather than testing rows, so ApplyWhere can pass it to
        /// Queryable.Where. The row tests run later, through Matches, when the query is enumerated,
        /// while an invalid Condition throws now, during building.
        /// </summary>
        private Expression<Func<DynamicDataRow, bool>> CreatePredicate(QueryWhere queryWhere)
        {
            // True is the neutral start for And, so joining a child with And leaves only that
            // child's test.
            Expression<Func<DynamicDataRow, bool>> predicate = PredicateBuilderExtension.True<DynamicDataRow>();

            // A complex node ignores its own Field, Operator and Value. Its children join the
            // accumulated predicate in list order, each using its own Condition. An unrecognised
            // condition falls back to And. A first child joined with Or starts from false, so it
            // keeps only its own matches.
            if (queryWhere.IsComplex && queryWhere.Predicate?.Any() == true)
            {
                if (queryWhere.Predicate.First().Condition == QueryWhere.PredicateCondition.Or)
                    predicate = PredicateBuilderExtension.False<DynamicDataRow>();

                // Each child goes through this method again, so children may be complex too.
                // Example: children A with And and B with Or give (true AND A) OR B, which is A OR
                // B.
                queryWhere.Predicate.ForEach(predicateWhere =>
                {
                    switch (predicateWhere.Condition)
                    {
                        case QueryWhere.PredicateCondition.And:
                            predicate = predicate.And(CreatePredicate(predicateWhere));
                            break;

                        case QueryWhere.PredicateCondition.Or:
                            predicate = predicate.Or(CreatePredicate(predicateWhere));
                            break;

                        default:
                            predicate = predicate.And(CreatePredicate(predicateWhere));
                            break;
                    }
                });

                return predicate;
            }

            // A leaf joined with And gives true AND test, and one joined with Or gives false OR
            // test; both reduce to the test alone. A leaf's Condition therefore only matters when
            // a parent joins it. A leaf whose Condition is left at 0 is outside the enum and
            // throws here, also when reached through a complex parent.
            switch (queryWhere.Condition)
            {
                case QueryWhere.PredicateCondition.And:
                    predicate = predicate.And(x => Matches(x, queryWhere));
                    break;

                case QueryWhere.PredicateCondition.Or:
                    predicate = PredicateBuilderExtension.False<DynamicDataRow>().Or(x => Matches(x, queryWhere));
                    break;
                
                default:
                    throw new ArgumentOutOfRangeException();
            }

            return predicate;
        }

        /// <summary>
        /// A missing field reads as 0 through GetMemberValue&lt;T&gt;, so when called from Matches
        /// leftValue is not null and the null guard does not reject it. Operators with no case,
        /// such as StartsWith or Between, compare for equality.
        /// </summary>
        private bool MatchDecimal(decimal? leftValue, decimal? rightValue, QueryWhere queryWhere)
        {
            if (leftValue == null)
                return false;

            switch (queryWhere.Operator)
            {
                case QueryWhere.PredicateOperator.LessThan:
                    return leftValue < rightValue;

                case QueryWhere.PredicateOperator.LessThanOrEqual:
                    return leftValue <= rightValue;

                case QueryWhere.PredicateOperator.Equals:
                    return leftValue == rightValue;

                case QueryWhere.PredicateOperator.NotEquals:
                    return leftValue != rightValue;

                case QueryWhere.PredicateOperator.GreaterThanOrEqual:
                    return leftValue >= rightValue;

                case QueryWhere.PredicateOperator.GreaterThan:
                    return leftValue > rightValue;

                default:
                    return leftValue == rightValue;
            }
        }

        /// <summary>
        /// Follows the same rules as MatchDecimal, applied to double values.
        /// </summary>
        private bool MatchDouble(double? leftValue, double? rightValue, QueryWhere queryWhere)
        {
            if (leftValue == null)
                return false;

            switch (queryWhere.Operator)
            {
                case QueryWhere.PredicateOperator.LessThan:
                    return leftValue < rightValue;

                case QueryWhere.PredicateOperator.LessThanOrEqual:
                    return leftValue <= rightValue;

                case QueryWhere.PredicateOperator.Equals:
                    return leftValue == rightValue;

                case QueryWhere.PredicateOperator.NotEquals:
                    return leftValue != rightValue;

                case QueryWhere.PredicateOperator.GreaterThanOrEqual:
                    return leftValue >= rightValue;

                case QueryWhere.PredicateOperator.GreaterThan:
                    return leftValue > rightValue;

                default:
                    return leftValue == rightValue;
            }
        }

        /// <summary>
        /// The type of the filter value's wrapper picks both the comparison and the type the row
        /// field is unboxed to. A row field stored as another type therefore throws
        /// InvalidCastException when the query runs. Example: a DynamicContextObject&lt;int&gt;
        /// holding 5, with GreaterThan, against a row value of 7 gives MatchInt(7, 5), which is
        /// true.
        /// </summary>
        private bool Matches(DynamicDataRow row, QueryWhere queryWhere)
        {
            switch (queryWhere.Value)
            {
                case DynamicContextObject<string> valueString:
                    return MatchString(row.GetMemberValue<string>(queryWhere.Field), valueString.Value, queryWhere);

                case DynamicContextObject<double> valueDouble:
                    return MatchDouble(row.GetMemberValue<double>(queryWhere.Field), valueDouble.Value, queryWhere);

                case DynamicContextObject<int> valueInt:
                    return MatchInt(row.GetMemberValue<int>(queryWhere.Field), valueInt.Value, queryWhere);

                case DynamicContextObject<decimal> valueDecimal:
                    return MatchDecimal(row.GetMemberValue<decimal>(queryWhere.Field), valueDecimal.Value, queryWhere);

                default:
                    // Any other Value, including a plain value or a wrapper of another type, is
                    // tested with Equals against the row's raw value. Operator and IgnoreCase are
                    // ignored, and a missing field never matches.
                    return row.GetMemberValue(queryWhere.Field)?.Equals(queryWhere.Value) == true;
            }
        }

        /// <summary>
        /// Follows the same rules as MatchDecimal. Example: a field of 7 against a filter of 5
        /// gives true for GreaterThan, while Between gives 7 == 5, which is false.
        /// </summary>
        private bool MatchInt(int? leftValue, int? rightValue, QueryWhere queryWhere)
        {
            if (leftValue == null)
                return false;

            switch (queryWhere.Operator)
            {
                case QueryWhere.PredicateOperator.LessThan:
                    return leftValue < rightValue;

                case QueryWhere.PredicateOperator.LessThanOrEqual:
                    return leftValue <= rightValue;

                case QueryWhere.PredicateOperator.Equals:
                    return leftValue == rightValue;

                case QueryWhere.PredicateOperator.NotEquals:
                    return leftValue != rightValue;

                case QueryWhere.PredicateOperator.GreaterThanOrEqual:
                    return leftValue >= rightValue;

                case QueryWhere.PredicateOperator.GreaterThan:
                    return leftValue > rightValue;

                default:
                    return leftValue == rightValue;
            }
        }

        /// <summary>
        /// A missing field or a null filter value fails StartsWith, EndsWith and Contains.
        /// Operators with no case here act as Contains.
        /// </summary>
        private bool MatchString(string leftString, string rightString, QueryWhere queryWhere)
        {
            // IgnoreCase lowercases both sides with invariant rules, so "Abc" Equals "aBC" holds.
            // Nulls stay null, and two nulls count as Equals.
            var leftValue = queryWhere.IgnoreCase ? leftString?.ToLowerInvariant() : leftString;
            var rightValue = queryWhere.IgnoreCase ? rightString?.ToLowerInvariant() : rightString;

            switch (queryWhere.Operator)
            {
                case QueryWhere.PredicateOperator.Equals:
                    return leftValue == rightValue;

                case QueryWhere.PredicateOperator.NotEquals:
                    return leftValue != rightValue;

                case QueryWhere.PredicateOperator.StartsWith:
                    return rightValue != null && leftValue?.StartsWith(rightValue) == true;

                case QueryWhere.PredicateOperator.EndsWith:
                    return rightValue != null && leftValue?.EndsWith(rightValue) == true;

                case QueryWhere.PredicateOperator.Contains:
                    return rightValue != null && leftValue?.Contains(rightValue) == true;

                default:
                    return rightValue != null && leftValue?.Contains(rightValue) == true;
            }
        }

        /// <summary>
        /// A null array throws from ToList before anything is changed.
        /// </summary>
        public void ApplySorting(QuerySort[] querySorts, bool materializeAfter = true)
        {
            ApplySorting(new QuerySettings() {Sorts = querySorts.ToList()}, materializeAfter);
        }

        public void ApplySorting(QuerySettings querySettings, bool materializeAfter = true)
        {
            // As in ApplyWhere, an empty sort list returns before creating a pending query.
            if (querySettings is null || querySettings.Sorts?.Any() != true)
                return;

            // Continues a query left pending by a step run without materializing, or starts a new
            // one over Data.
            _currentQueryable = _currentQueryable ?? Data.AsQueryable();

            var firstSort = querySettings.Sorts.First();

            // Sort keys come back as object and are compared through IComparable, so a field
            // holding values of different types throws when the query is enumerated. A missing
            // field yields null, which sorts first in ascending order.
            var orderedQueryable = firstSort.Direction == QuerySortDirection.Ascending ? _currentQueryable.OrderBy(x => x.GetMemberValue(firstSort.PropertyName)) : _currentQueryable.OrderByDescending(x => x.GetMemberValue(firstSort.PropertyName));

            // y is the lambda's own parameter, so each ThenBy keeps its own property and
            // direction. List order sets the sort priority.
            querySettings.Sorts.Skip(1).ToList().ForEach(y =>
            {
                orderedQueryable = y.Direction == QuerySortDirection.Ascending ? orderedQueryable.ThenBy(x => x.GetMemberValue(y.PropertyName)) : orderedQueryable.ThenByDescending(x => x.GetMemberValue(y.PropertyName));
            });

            // Saved so that, with materializeAfter false, paging can continue from the sorted
            // query.
            _currentQueryable = orderedQueryable;

            if (materializeAfter)
            {
                // ToList runs the whole pending chain, including any earlier filters that were not
                // materialized. Clearing the field makes the next step start from the new Data.
                Data = orderedQueryable.ToList();
                _currentQueryable = null;
            }
        }

        public void ApplyPagination(int? skip, int? take, bool materializeAfter = true)
        {
            ApplyPagination(new QuerySettings() {Skip = skip, Take = take}, materializeAfter);
        }

        public void ApplyPagination(QuerySettings querySettings, bool materializeAfter = true)
        {
            // A null settings object leaves both RecordsTotal and Data untouched.
            if (querySettings is null)
                return;

            _currentQueryable = _currentQueryable ?? Data.AsQueryable();

            // Record count always reflects total available
            if (QueryInfo != null)
                QueryInfo.RecordsTotal = _currentQueryable.Count();

            // Count runs the pending query once before paging, and ToList runs it again. Example:
            // if 95 rows pass the filters, Skip 20 and Take 10 give RecordsTotal 95 and Data rows
            // 21 to 30. A negative Skip acts as 0, and a Take of 0 or less gives no rows.
            if (querySettings.Skip.HasValue)
                _currentQueryable = _currentQueryable.Skip(querySettings.Skip.Value);

            if (querySettings.Take.HasValue)
                _currentQueryable = _currentQueryable.Take(querySettings.Take.Value);

            // Without Skip or Take the rows are still materialized, so no query stays pending.
            if (materializeAfter)
            {
                Data = _currentQueryable.ToList();
                _currentQueryable = null;
            }
        }

        /// <summary>
        /// A null array throws from ToList.
        /// </summary>
        public void ApplyWhere(QueryWhere[] whereFilters, bool materializeAfter = true)
        {
            ApplyWhere(new QuerySettings() {Where = whereFilters.ToList()}, materializeAfter);
        }

        public void ApplyWhere(QuerySettings querySettings, bool materializeAfter = true)
        {
            // With no filters the method returns early, so no pending query is created and Data
            // stays as it is.
            if (querySettings == null || querySettings.Where?.Any() != true)
                return;

            _currentQueryable = _currentQueryable ?? Data.AsQueryable();

            // Each top-level filter adds its own Where, so every one of them must hold, whatever
            // its Condition says. Example: filters A and B, both with Or, keep only rows matching
            // both. Or only combines children inside a complex filter.
            querySettings.Where.ForEach(x => { _currentQueryable = _currentQueryable.Where(CreatePredicate(x)); });

            if (materializeAfter)
            {
                Data = _currentQueryable.ToList();
                _currentQueryable = null;
            }
        }
    }
}
