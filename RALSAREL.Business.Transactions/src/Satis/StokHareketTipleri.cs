namespace RALSAREL.Business.Transactions.Satis
{
    /// <summary>
    /// islem_tipi of an inventory tracking row (ralsarel_rpt_envanter_takip): 0 is a stock entry,
    /// 1 a stock exit. Deleting a consignment and taking it out of the system is an exit, written
    /// like the products taken out in QrCodePassiveUpdateTransaction.
    /// </summary>
    public enum StokHareketTipleri
    {
        emanet_silinmesi = 1
    }
}
