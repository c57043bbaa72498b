/*
 * Property-only attribute whose optional Name is read through INameAttribute; Name stays null when
 * the parameterless constructor is used.
 */
using System;
using ObleNo.Interface;

namespace ObleNo.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class PersistantParamAttribute : Attribute, INameAttribute
    {
        public string Name { get; }

        public PersistantParamAttribute(string name)
        {
            Name = name;
        }

        public PersistantParamAttribute()
        {
        }
    }
}
