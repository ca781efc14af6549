namespace RALSAREL.Business.Transactions.Ticari.EFatura
{
    /// <summary>
    /// Values of EFaturaSelectWithDateRequest.FilterIsTransported. The transaction also accepts 3,
    /// which has no name here and skips the lookup of earlier imports.
    /// </summary>
    public enum FilterIsTransported
    {
        Hepsini_Getir = 0,
        Aktarilmamis_Getir = 1,
        Aktarilmis_Getir = 2
    }

    /// <summary>
    /// Values of EFaturaSelectWithDateRequest.FilterIsITSConfirmed.
    /// </summary>
    public enum FilterIsITSConfirmed
    {
        Hepsini_Getir = 0,
        ITS_Onayi_Yapilmayanlari_Getir = 1,
        ITS_Onayi_Yapilanlari_Getir = 2
    }
}
