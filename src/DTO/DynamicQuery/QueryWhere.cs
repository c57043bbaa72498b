/*
 * One filter condition for DynamicDataCollection: a field, an operator, a wrapped value and case
 * handling. When IsComplex is set, it is instead a list of child conditions, each joined by its
 * own Condition.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace ObleNo.DTO.DynamicQuery
{
    [DataContract]
    [Serializable]
    public class QueryWhere
    {
        /// <summary>
        /// The values start at 1, so an unset Condition is 0, and a leaf with 0 throws when its
        /// predicate is built.
        /// </summary>
        [DataContract]
        public enum PredicateCondition
        {
            [EnumMember] And = 1,
            [EnumMember] Or = 2
        }

        [DataContract]
        public enum PredicateOperator
        {
            [EnumMember] LessThan = 1,
            [EnumMember] LessThanOrEqual = 2,
            [EnumMember] Equals = 3,
            [EnumMember] NotEquals = 4,
            [EnumMember] GreaterThanOrEqual = 5,
            [EnumMember] GreaterThan = 6,
            [EnumMember] StartsWith = 7,
            [EnumMember] EndsWith = 8,
            [EnumMember] Contains = 9,
            /// <summary>
            /// Undefined and Between have no case in the matchers, so numbers compare for equality
            /// and strings test Contains.
            /// </summary>
            [EnumMember] Undefined = 10,
            [EnumMember] Between = 20
        }

        [DataMember]
        public PredicateCondition Condition { get; set; }

        [DataMember]
        public string Field { get; set; }

        /// <summary>
        /// Defaults to true, so string filters ignore case unless this is switched off.
        /// </summary>
        [DataMember]
        public bool IgnoreCase { get; set; } = true;

        [DataMember]
        public bool IsComplex { get; set; }

        [DataMember]
        public PredicateOperator Operator { get; set; }

        [CanBeNull]
        [DataMember]
        public List<QueryWhere> Predicate { get; set; }

        /// <summary>
        /// Only a DynamicContextObject&lt;T&gt; of string, double, int or decimal uses Operator;
        /// any other value is compared with Equals.
        /// </summary>
        [DataMember]
        public object Value { get; set; }
    }
}
