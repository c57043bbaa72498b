using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ObleNo.DTO.DynamicQuery
{
    /// <summary>
    /// A DTO that holds a dynamic value for a given property.
    /// </summary>
    [DataContract]
    [Serializable]
    public class DynamicContextObject
    {
        [IgnoreDataMember]
        [XmlIgnore]
        public object UntypedValue { get; set; }

        /// <summary>
        /// Wraps a value in the generic form so its static type travels with it.
        /// </summary>
        public static DynamicContextObject<T> Create<T>(T value)
        {
            return new DynamicContextObject<T>() {Value = value};
        }

        public static DynamicContextObject CreateDynamic(object value)
        {
            // A null value has no runtime type to dispatch on, so the caller receives null instead
            // of a wrapper.
            if (value == null) return null;

            var type = value.GetType();

            // Only these type codes go through the typed factory. Every other type, such as long
            // or byte, takes the reflective path below.
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Int32:
                    return Create((int)value);
                case TypeCode.Single:
                    return Create((float)value);
                case TypeCode.Double:
                    return Create((double)value);
                case TypeCode.DateTime:
                    return Create((DateTime)value);
                case TypeCode.String:
                    return Create((string)value);
                case TypeCode.Boolean:
                    return Create((bool)value);
                case TypeCode.Decimal:
                    return Create((decimal)value);
                default:
                    // Builds the wrapper closed over the value's runtime type and sets the untyped
                    // slot directly.
                    var dynamicContextObject = (DynamicContextObject) Activator.CreateInstance(typeof(DynamicContextObject<>).MakeGenericType(type));
                    dynamicContextObject.UntypedValue = value;
                    return dynamicContextObject;
            }
        }
    }

    /// <summary>
    /// Typed form of <see cref="DynamicContextObject"/>. Value and UntypedValue are one stored
    /// value under two names, so what is set through either reads back through the other.
    /// </summary>
    [DataContract]
    [Serializable]
    public class DynamicContextObject<T> : DynamicContextObject
    {
        [DataMember]
        public T Value
        {
            get => UntypedValue is T value ? value : default;
            set => UntypedValue = value;
        }
    }
}
