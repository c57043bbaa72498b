using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace ObleNo.DTO.DynamicQuery
{
    /// <summary>
    /// A DTO that under transfer describes an instance of <see cref="DynamicObject"/> that contains properties from the given type <see cref="T"/>.
    /// <remarks>When part of a payload, usually indicates that the receiver shouldn't load the object into a <see cref="DynamicDataCollection"/>.</remarks>
    /// <remarks>Typically use the <see cref="ExpressionGenerics{T}.For{TMemberValue}"/> method to generate the proper <see cref="List{T}"/> of property names.</remarks>
    /// </summary>
    /// <example>ExpressionGenerics{FooType}.For{x => x.FooMember}</example>
    [DataContract]
    [Serializable]
    public class PropertySelection<T>
    {
        /// <summary>
        /// NotNull is only an annotation. A new instance holds null until the list is assigned.
        /// </summary>
        [NotNull] public List<string> Properties { get; set; }
    }
}
