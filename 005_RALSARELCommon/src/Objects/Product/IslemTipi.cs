using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Product
{
    /// <summary>
    /// Entry (0) is the default, and exit is 1.
    /// </summary>
    [DataContract]
    public enum IslemTipi
    {
        [EnumMember]
        Giris=0,
        [EnumMember]
        Cikis=1
    }
}
