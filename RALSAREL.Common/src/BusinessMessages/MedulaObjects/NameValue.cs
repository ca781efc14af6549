/*
 * A name/value string pair that controls its own serialization through ISerializable.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [Serializable]
    public class NameValue : ISerializable
    {
        private string _name;
        private string _value;

        public NameValue()
        {
            _name = "";
            _value = "";
        }
        /// <summary>
        /// Reads the same keys that GetObjectData writes. A missing key makes GetValue throw
        /// SerializationException.
        /// </summary>
        public NameValue(SerializationInfo info, StreamingContext ctxt)
        {
            _name = (string)info.GetValue("Name", typeof(string));
            _value = (string)info.GetValue("Value", typeof(string));
        }
        /// <summary>
        /// Writes only Name and Value, so DisplayName is lost on a round trip through this
        /// mechanism.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("Name", _name);
            info.AddValue("Value", _value);
        }

        /// <summary>
        /// The parameterless form starts both fields as empty strings, but this one stores nulls as
        /// given.
        /// </summary>
        public NameValue(string name, string value)
        {
            _name = name;
            _value = value;
        }
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
        public string Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }

        public string DisplayName { get; set; }
    }
}
