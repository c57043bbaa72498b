using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ObleNo.DTO.DynamicQuery
{
    /// <summary>
    /// A DTO that describes data source columns such as database columns for a table.
    /// <remarks>
    /// Read the index from databases such as DataTables to map index-to-column.
    /// </remarks>
    /// </summary>
    [DataContract]
    [Serializable]
    public class DynamicDataSourceColumn
    {
        [DataMember]
        public int Index { get; set; }

        [DataMember]
        public string Name { get; set; }

        [XmlIgnore]
        [IgnoreDataMember]
        public Type Type { get; set; }

        /// <summary>
        /// The Type property is excluded from both serializers. XmlSerializer carries the type
        /// through this public string instead.
        /// </summary>
        public string TypeName
        {
            get => Type?.FullName;
            // Type.GetType with a name that is not assembly-qualified resolves only types from the
            // calling assembly or the core library, so other loaded assemblies are searched next.
            set => Type = Type.GetType(value) ?? AppDomain.CurrentDomain.GetAssemblies().Select(x => x.GetType(value)).FirstOrDefault(x => x != null);
        }

        public DynamicDataSourceColumn(int index, string name, Type type)
        {
            Index = index;
            Name = name;
            Type = type;
        }

        public DynamicDataSourceColumn() { }
    }
}
