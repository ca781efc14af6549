namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
    /// <summary>
    /// qr_hata_durum of a kaldirilamayan_qr_kodlar row: 0 for a code that cannot be removed
    /// (returned in UygunOlmayanQrKodlar), 1 for one the purchase return removes, as
    /// FaturaUpdateTransaction reads the same column.
    /// </summary>
    public enum HataDurumu
    {
        AlimIade0Eder = 0,
        Satildigi = 1
    }
}
