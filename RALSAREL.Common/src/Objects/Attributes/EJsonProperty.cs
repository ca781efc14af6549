/*
 * Attribute collecting per-member JSON settings through Newtonsoft.Json's own enum types, allowed
 * once on a field, property or parameter.
 */
using System;
using Newtonsoft.Json;

namespace RALSAREL.Common.Objects.Attributes
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Parameter, AllowMultiple = false)]
    public class EJsonProperty : Attribute
    {
        public EJsonProperty()
        {
        }
        /// <summary>
        /// Sets only PropertyName; the parameterless constructor leaves it null.
        /// </summary>
        public EJsonProperty(string propertyName)
        {
            PropertyName = propertyName;
        }

        // General
        public string PropertyName { get; set; }
        public int Order { get; set; }
        public bool IsReference { get; set; }
        /// <summary>
        /// Not nullable, so it reads Required.Default when never set.
        /// </summary>
        public Required Required { get; set; }
        /// <summary>
        /// Nullable so that null can mean not specified, apart from every real enum value.
        /// </summary>
        public NullValueHandling? NullValueHandling { get; set; }
        public DefaultValueHandling? DefaultValueHandling { get; set; }
        public ReferenceLoopHandling? ReferenceLoopHandling { get; set; }
        public ObjectCreationHandling? ObjectCreationHandling { get; set; }
        public TypeNameHandling? TypeNameHandling { get; set; }

        // Array
        public ReferenceLoopHandling? ItemReferenceLoopHandling { get; set; }
        public TypeNameHandling? ItemTypeNameHandling { get; set; }
        public bool ItemIsReference { get; set; }
    }
}
