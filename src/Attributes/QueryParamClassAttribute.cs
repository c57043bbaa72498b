/*
 * Property-only attribute exposing a get-only Name through INameAttribute; the parameterless
 * constructor leaves Name null.
 */
using System;
using ObleNo.Interface;

namespace ObleNo.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class QueryParamClassAttribute : Attribute, INameAttribute
    {
        public string Name { get; }

        public QueryParamClassAttribute(string name)
        {
            Name = name;
        }

        public QueryParamClassAttribute()
        {
        }
    }
}
