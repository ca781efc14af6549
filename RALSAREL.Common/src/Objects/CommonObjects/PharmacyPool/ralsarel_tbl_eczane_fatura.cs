/*
 * Exchange invoice header in stored form: the ids of the issuing and receiving pharmacies, the
 * exchange type, the transaction time, decimal gross and net totals, the invoice number, the owner
 * text and the user id.
 */
using System;

namespace RALSAREL.Common.Objects.CommonObjects.PharmacyPool
{
    public class ralsarel_tbl_eczane_fatura
    {
        // HYS-2855 - HYS-2871

        public int id { get; set; }
        public int eczane_id { get; set; }
        public int takas_tipi { get; set; }
        public DateTime islem_tarihi { get; set; }
        public decimal toplam_brut_takas_tutar { get; set; }
        public decimal toplam_net_takas_tutar { get; set; }
        public string takas_fatura_no { get; set; }
        public string islem_sahibi { get; set; }
        public int user_id { get; set; }
        public int alan_eczane_id { get; set; }
    }
}
