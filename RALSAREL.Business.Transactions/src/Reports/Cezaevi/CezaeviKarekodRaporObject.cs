using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Objects.BusinessMessages.Raporlar
{
    /// <summary>
    /// A row of fun_ceza_evi_karekod_listesi_yazdır_filtered: the stored QR code text, and the QR
    /// object CezaEviReceteKarekodListeTransaction builds from it after mapping.
    /// </summary>
    public class CezaeviKarekodRaporObject
    {
        public string karekod_bilgi { get; set; }
        public ralsarel_tbl_qr_kod QrKod { get; set; }
    }
}
