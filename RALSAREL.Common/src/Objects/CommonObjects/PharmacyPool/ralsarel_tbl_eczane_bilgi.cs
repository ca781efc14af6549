/*
 * Pharmacy record: id, GLN, name, pharmacist name, e-mail and password, phone, address, an integer
 * status and an integer for the il.
 */
namespace RALSAREL.Common.Objects.CommonObjects.PharmacyPool

{
    public class ralsarel_tbl_eczane_bilgi
    {
        // HYS-2855 - HYS-2871
        public int eczane_id { get; set; }
        public string eczane_gln { get; set; }
        public string eczane_adi { get; set; }
        public string eczaci_eposta { get; set; }
        public string eczaci_sifre { get; set; }
        public string eczane_telefon_1 { get; set; }
        public string eczane_adres { get; set; }
        public int eczane_durum { get; set; }
        public string eczaci_adi { get; set; }
        public int eczane_il { get; set; }
    }
}
