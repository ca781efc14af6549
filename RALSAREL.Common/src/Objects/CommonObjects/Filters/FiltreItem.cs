/*
 * Name/value pair that forms one entry of a filter list. It is XML-serialized as unqualified Name
 * and Value elements.
 */
using System.Xml.Serialization;

namespace RALSAREL.Common.Objects.CommonObjects.Filters
{
    [XmlRoot(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class FiltreItem
    {
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to build instances while it
        /// deserializes.
        /// </summary>
        public FiltreItem()
        {
        }

        /// <summary>
        /// Convenience constructor for building a filter entry in code.
        /// </summary>
        public FiltreItem(string name, object value)
        {
            Name = name;
            Value = value;
        }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Name { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public object Value { get; set; }
    }
}
