using System;

namespace RALSAREL.Common.Objects.CommonObjects.PharmacyPool
{
    /// <summary>
    /// Display form of an exchange invoice: adds both pharmacy names, and uses double amounts where
    /// ralsarel_tbl_eczane_fatura uses decimal.
    /// </summary>
    public class Fatura
    {
        public string eczane_adi { get; set; }
        public string karsi_eczane_adi { get; set; }
        public int id { get; set; }
        public int eczane_id { get; set; }
        public int takas_tipi { get; set; }
        public DateTime islem_tarihi { get; set; }
        public double toplam_brut_takas_tutar { get; set; }
        public double toplam_net_takas_tutar { get; set; }
        public string takas_fatura_no { get; set; }
        public string islem_sahibi { get; set; }
        public int user_id { get; set; }
        public int alan_eczane_id { get; set; }
    }
}
