/*
 * Declared order differs from value order: ProvizyonIptal is 1300, ProvizyonOnay 1162.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Enums
{
    public enum CurrentStep
    {
        [EnumMember]
        Tanımsız = 0,
        [EnumMember]
        ProvizyonIptal = 1300,
        [EnumMember]
        ProvizyonOnay = 1162,
    }
}
