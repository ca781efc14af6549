/*
 * Extends ralsarel_view_dozaj_takip with nine extra fields: one date, two integers, four decimal
 * amounts, and sms_gonderildimi and arandimi held as strings rather than booleans; none of these
 * carry DataMember attributes.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System;

namespace RALSAREL.Common.BusinessMessages.Current
{
    public class ralsarel_view_dozaj_takip_for_report : ralsarel_view_dozaj_takip
    {
        public DateTime YazdirilabilecekTarih { get; set; }
        public int stok_miktari { get; set; }
        public string sms_gonderildimi { get; set; }
        public string arandimi { get; set; }
        public decimal psf { get; set; }
        public decimal kamu_fiyati { get; set; }
        public decimal toplam_kamu_tutar { get; set; }
        public decimal recete_toplam_kamu_tutar { get; set; }
        public int toplam_ilac_adeti { get; set; }
    }
}
