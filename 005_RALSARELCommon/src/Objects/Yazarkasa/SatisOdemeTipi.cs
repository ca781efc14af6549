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
        Transfer=6
    }
}
