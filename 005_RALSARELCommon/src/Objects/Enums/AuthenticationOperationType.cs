using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Enums
{
    /// <summary>
    /// Operation kinds are used together with a function type to check a permission.
    /// </summary>
    [DataContract]
    [Flags]
    public enum AuthenticationOperationType
    {
        /// <summary>
        /// Zero is the default meaning no operation.
        /// </summary>
        [EnumMember]
        tanimsiz = 0,
        [EnumMember]
        select = 1,
        [EnumMember]
        add = 2,
        [EnumMember]
        update = 3,
        [EnumMember]
        delete = 4,
        [EnumMember]
        gecmis_insert = 5,
        [EnumMember]
        gecmis_update = 6,
        [EnumMember]
        gecmis_delete = 7,
    }
}
