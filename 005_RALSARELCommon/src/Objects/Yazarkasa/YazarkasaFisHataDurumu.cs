namespace RALSAREL.Common.Objects.Yazarkasa
{
    /// <summary>
    /// Zero means the receipt can be printed. Non-zero values give the reason it cannot.
    /// </summary>
    public enum YazarkasaFisHataDurumu
    {
        Uygun=0,
        FisBasilmis=1,
        FisLimitiAsildi=2,
        TutarsizSatis=3
    }
}
