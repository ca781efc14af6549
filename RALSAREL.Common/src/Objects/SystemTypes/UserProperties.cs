/*
 * Stores per-user settings as objects in a dictionary keyed by the UserPropertiesEnum member name.
 */
using System;
using System.Collections.Generic;

namespace RALSAREL.Common.Objects.SystemTypes
{
    public class UserProperties
    {
        public Dictionary<string, object> properties { get; } = new Dictionary<string, object>();

        /// <summary>
        /// Overwrites any earlier value under the same key.
        /// </summary>
        public void SetProperty<T>(UserPropertiesEnum key, T value)
        {
            this.properties[key.ToString()] = value;
        }

        /// <summary>
        /// Returns defaultValue when the key is absent, the value is null, or Convert.ChangeType
        /// fails. A stored 5 read as string gives "5", while "abc" read as int, or an int read as
        /// int?, falls back to the default.
        /// </summary>
        public T GetProperty<T>(UserPropertiesEnum key, T defaultValue = default)
        {
            if (!this.properties.TryGetValue(key.ToString(), out var obj) || obj == null)
                return defaultValue;

            try
            {
                return (T)Convert.ChangeType(obj, typeof(T));
            }
            catch
            {
                return defaultValue;
            }
        }
    }

}
