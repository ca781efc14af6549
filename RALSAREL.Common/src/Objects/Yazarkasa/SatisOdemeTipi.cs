namespace RALSAREL.Common.Objects.Yazarkasa
{
    /// <summary>
    /// Payment kinds. Cash (0) is the default when no value is set.
    /// </summary>
    public enum SatisOdemeTipi
    {
        Nakit=0,
        KrediKarti=1,
        Cek=2,
        Veresiye=3,
        Senet=4,
        Puan=5,
        Transfer=6,
        // Other spellings share the values above; the rest are appended.
        NAKIT=Nakit,
        KREDI_KARTI=KrediKarti,
        Pos=KrediKarti,
        VERESIYE=Veresiye,
        Havale=Transfer,
        CARI=7,
        YEMEK_CEKI=8,
        KREDI_KARTI_HAVALE=9,
        Promosyon=10,
        KalanBorc=11
    }
}
