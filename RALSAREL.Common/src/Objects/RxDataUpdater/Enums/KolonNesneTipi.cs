/*
 * Four members numbered 0 to 3 under a data contract, with STR (0) as the default.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.RxDataUpdater.Enums
{
    [DataContract]
    public enum KolonNesneTipi
    {
        [EnumMember]
        STR = 0,
        [EnumMember]
        INTEG = 1,
        [EnumMember]
        DECIM = 2,
        [EnumMember]
        BOO = 3
    }
}
