/*
 * Property-only attribute exposing an optional Name via INameAttribute; Name is get-only, so only
 * the constructor can set it, and otherwise it is null.
 */
using System;
using ObleNo.Interface;

namespace ObleNo.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class PersistantParamClassAttribute : Attribute, INameAttribute
    {
        public string Name { get; }

        public PersistantParamClassAttribute(string name)
        {
            Name = name;
        }

        public PersistantParamClassAttribute()
        {
        }
    }
}
