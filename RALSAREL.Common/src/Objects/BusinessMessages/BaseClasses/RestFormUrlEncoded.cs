/*
 * Turns each public property of a derived object into a name and value pair for form encoding.
 */
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Common.Objects.BusinessMessages.BaseClasses
{
    public abstract class RestFormUrlEncoded
    {
        public List<KeyValuePair<string, string>> ToFormUrlEncoded()
        {
            var returnValue = new List<KeyValuePair<string, string>>();

            foreach (var property in this.GetType().GetProperties().ToList())
            {
                // The cast requires string properties: a null value passes as null, any other type
                // throws InvalidCastException.
                returnValue.Add(new KeyValuePair<string, string>(property.Name, (string)property.GetValue(this, null)));
            }

            return returnValue;
        }
    }
}
