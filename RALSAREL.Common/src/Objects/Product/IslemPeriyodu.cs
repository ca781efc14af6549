/*
 * Three members numbered 0 to 2 under a data contract, with Haftalik as the default.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Product
{
    [DataContract]
    public enum IslemPeriyodu
    {
        [EnumMember]
        Haftalik=0,
        [EnumMember]
        Aylik=1,
        [EnumMember]
        Yillik=2
    }
}
