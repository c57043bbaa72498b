using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace ObleNo.DTO.DynamicQuery
{
    /// <summary>
    /// A DTO that contains dynamic properties and that prevents the runtime binder from throwing. This provides a semi-type-safe
    /// way of representing a dynamic property's type.
    /// </summary>
    [DataContract]
    [Serializable]
    public class DynamicDataRow : DynamicObject
    {
        /// <summary>
        /// Keys use the default ordinal comparer, so "Name" and "name" are different fields for
        /// filters and sorts.
        /// </summary>
        [CanBeNull]
        [DataMember]
        private IDictionary<string, DynamicContextObject> DynamicContext { get; set; } = new Dictionary<string, DynamicContextObject>();

        public override IEnumerable<string> GetDynamicMemberNames()
        {
            return DynamicContext?.Keys ?? new List<string>();
        }

        /// <summary>
        /// A key stored with a null value still returns true with a null result. Only an absent key
        /// returns false.
        /// </summary>
        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            result = null;

            if (!DynamicContext.TryGetValue(binder.Name, out var value))
                return false;

            result = value?.UntypedValue;
            return true;
        }

        public override bool TrySetMember(SetMemberBinder binder, object value)
        {
            // Setting a member that is already present replaces its value, unlike TryAdd.
            DynamicContext?.Remove(binder.Name);
            DynamicContext?.Add(binder.Name, DynamicContextObject.CreateDynamic(value));
            return true;
        }

        /// <summary>
        /// Returns false and keeps the existing value when the key is already present.
        /// </summary>
        public bool TryAdd(string key, object value)
        {
            if (DynamicContext.ContainsKey(key))
                return false;

            DynamicContext?.Add(key, DynamicContextObject.CreateDynamic(value));
            return true;
        }

        public object GetMemberValue(string propertyName)
        {
            if (!DynamicContext.TryGetValue(propertyName, out var obj))
                return null;

            return obj?.UntypedValue;
        }

        /// <summary>
        /// An absent key or a null value yields default(T), for example 0 for int. The cast unboxes,
        /// so reading a stored long as int throws InvalidCastException.
        /// </summary>
        public T GetMemberValue<T>(string propertyName)
        {
            if (!DynamicContext.TryGetValue(propertyName, out var obj) || obj == null)
                return default;

            return (T)obj.UntypedValue;
        }
    }
}
