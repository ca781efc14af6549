/*
 * Data-contract user roles with explicit values. Values 1 and 2 are unused.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects
{
    [DataContract]
    public enum RALSARELUserTypes
    {
        [EnumMember]
        DESTEK = 0,
        [EnumMember]
        YONETICI = 3,
        [EnumMember]
        YONETICI_YARD = 4,
        [EnumMember]
        KULLANICI_TEKNISYEN = 5,
        [EnumMember]
        KULLANICI_TEKNISYESN_YARD = 6,
        /// <summary>
        /// Equals YONETICI's 3 and has no EnumMember attribute, so it adds a name, not a role.
        /// </summary>
        Admin = YONETICI,

    }
}
