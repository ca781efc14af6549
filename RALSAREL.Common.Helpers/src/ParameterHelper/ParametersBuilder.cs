// Callers write ParameterHelper.InsertParametersBuilder with only "using RALSAREL.Common.Helpers;",
// others import the namespace itself: this alias lets both forms name the one namespace.
global using ParameterHelper = RALSAREL.Common.Helpers.ParameterHelper;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Common.Helpers.ParameterHelper
{
    /// <summary>
    /// Builds the parameters of a table's insert function from a row object: one parameter per
    /// mapped property, in declaration order, named "_" + property name (id becomes "_id").
    /// </summary>
    public static class InsertParametersBuilder
    {
        public static ParameterBag Build<T>(T item)
        {
            return ParametersBuilder.Build(item);
        }
    }

    /// <summary>
    /// Builds the parameters of a table's update function from a row object, the same way as
    /// InsertParametersBuilder: every mapped property, the key included.
    /// </summary>
    public static class UpdateParametersBuilder
    {
        public static ParameterBag Build<T>(T item)
        {
            return ParametersBuilder.Build(item);
        }
    }

    internal static class ParametersBuilder
    {
        /// <summary>
        /// Mapped properties are the readable, non-indexed ones without [XmlIgnore]; list-valued
        /// properties (child rows) are left out, as in CommonCodeBuilderMethods. A null value goes
        /// as a null parameter. A null item throws.
        /// </summary>
        internal static ParameterBag Build(object item)
        {
            var bag = new ParameterBag();
            foreach (PropertyInfo prop in MappedProperties(item.GetType()))
            {
                object value = prop.GetValue(item, null);
                bag.AddNewParameter("_" + prop.Name, value, value == null);
            }
            return bag;
        }

        private static IEnumerable<PropertyInfo> MappedProperties(System.Type type)
        {
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0
                    && !p.IsDefined(typeof(XmlIgnoreAttribute), true)
                    && !(p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(List<>)))
                .OrderBy(p => p.MetadataToken);
        }
    }
}
