/*
 * Attribute that keeps the property names given to its constructor as a list: no arguments give an
 * empty list, and a null array gives a null list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ObleNo.Attributes
{
    public class CombinedComputedPropertyAttribute : Attribute
    {
        public List<string> SourceProperties { get; set; }

        public CombinedComputedPropertyAttribute(params string[] propertyNames)
        {
            SourceProperties = propertyNames?.ToList();
        }
    }
}
