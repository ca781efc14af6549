using System;

namespace RALSAREL.Common.Objects.CommonObjects.Attributes
{
    /// <summary>
    /// Entity classlarında veritabanından veri çekilmesi esnasında hangi özellik(propteri) nin null değer alabileceğini belirleyen custom attribute.
    /// </summary>
    public class EDataIngoreAttribute : Attribute
    {
        /// <summary>
        /// Entity classlarında veritabanından veri çekilmesi esnasında hangi özellik(propteri) nin null değer alabileceğini belirleyen custom attribute.
        /// </summary>
        public EDataIngoreAttribute()
        {
        }
    }
}
