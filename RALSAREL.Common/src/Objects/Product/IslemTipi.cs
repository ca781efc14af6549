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
        Cikis=1,
        // Stock movement kinds as islem_tipi of the inventory trail numbers them
        // (0 purchase, 1 sale, 2/3 swap in/out, 4 purchase return, -2 trust, 10/11/12 count).
        AlimUrunGiris=Giris,
        SatisUrunCikis=Cikis,
        [EnumMember]
        TakasUrunGiris=2,
        [EnumMember]
        TakasUrunCikis=3,
        [EnumMember]
        AlimIadeUrunCikis=4,
        [EnumMember]
        EmanetUrunGiris=-2,
        [EnumMember]
        EmanetUrunCikis=-1,
        [EnumMember]
        KapanmamisTakas=-3,
        [EnumMember]
        SayimEksi=10,
        [EnumMember]
        SayimArti=11,
        [EnumMember]
        Sayim=12
    }
}
