/*
 * Update is 0 here, while DataUpdateOperationType gives 0 to Deleted.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Enums
{
    [DataContract]
    public enum StaticDataOperationType
    {
        [EnumMember]
        Update = 0,
        [EnumMember]
        Insert = 1,
        [EnumMember]
        Delete = 2
    }
}
