/*
 * Property-only attribute with an optional Name read through INameAttribute; it is set only by the
 * constructor that takes a name.
 */
using System;
using ObleNo.Interface;

namespace ObleNo.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class QueryParamAttribute : Attribute, INameAttribute
    {
        public string Name { get; }

        public QueryParamAttribute(string name)
        {
            Name = name;
        }

        public QueryParamAttribute()
        {
        }
    }
}
