namespace RALSAREL.Common.BusinessMessages.ITS.Info
{
    public enum QRKodStatus
    {
        /// <summary>
        /// Values are fixed numeric status codes rather than a sequence; SonKullanmaTarihiGecmis
        /// alone is 1, so no code may assume contiguous values.
        /// </summary>
        Tanimsiz = 60016,
        BaskaPaydas = 60015,
        MalDevirDurumda = 60012,
        ITSKayitliDegil = 10201,
        Kayitli = 60014,
        SonKullanmaTarihiGecmis = 1,
        /// <summary>
        /// Bu satış fatura numarası ile ITS'ye bildirilen QR'ın eczanenizde beklediği ve satıldığı bildirilmiş.
        /// </summary>
        UrunSatilmis = 60018,
        /// <summary>
        /// Bu satış fatura numarası ile eczanenizin ITS'ye bildirdiği QR'ın eczanenizde beklemediği 
        /// ama satıldığı bildirilmiş (diğer eczanelerin bildirdiği ürün ile horizontal alım).
        /// </summary>
        UrunTarafinizdanSatilmis = 60019,
        /// <summary>
        /// Bu satış farklı bir paydaş tarafından bildirilmiş.
        /// </summary>
        UrunBaskaPaydasTarafindanSatilmis = 60020,
        /// <summary>
        /// English names for the same codes, as the stock query uses them.
        /// </summary>
        Undefined = Tanimsiz,
        OtherStock = BaskaPaydas,
        ReceiveOutput = MalDevirDurumda,
        NotReportedStock = ITSKayitliDegil,
        OwnerStock = Kayitli,
        OutOfDate = SonKullanmaTarihiGecmis,
        YourOrganisationSold = UrunTarafinizdanSatilmis,
        BeforeOwnerSold = UrunBaskaPaydasTarafindanSatilmis
    }
}
