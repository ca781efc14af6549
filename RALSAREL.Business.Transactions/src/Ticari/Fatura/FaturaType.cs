namespace RALSAREL.Common.StaticData.Enums
{
    /// <summary>
    /// The islem_tipi of an invoice as FaturaInsertTransaction logs it; the numbers are those of
    /// IslemTipiConst (Alis 0, Satis 1).
    /// </summary>
    public enum FaturaType : short
    {
        Fatura = 0,
        Satis_Faturasi_Kesme = 1
    }
}
