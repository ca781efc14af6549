/*
 * Turns any object into a flat XML string: the root element takes the runtime type name and each
 * public property becomes a child element holding its ToString text, or empty text when the value
 * is null; a null object gives "<Request />".
 */
using System.Reflection;
using System.Xml.Linq;

namespace RALSAREL.Common.Helpers.Extensions
{
    public static class ObjectExtension
    {
        public static string ToXml(this object request)
        {
            if (request == null)
                return "<Request />";
            var type = request.GetType();
            var root = new XElement(type.Name);
            PropertyInfo[] props = type.GetProperties();
            foreach (var prop in props)
            {
                object value = prop.GetValue(request);
                root.Add(new XElement(prop.Name, (value != null ? value.ToString() : null) ?? string.Empty));
            }
            return root.ToString();
        }
    }


}
