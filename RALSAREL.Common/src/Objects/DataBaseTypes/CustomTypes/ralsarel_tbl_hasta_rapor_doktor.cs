/*
 * Row type for a doctor on a report: diploma and registration numbers, branch and name, linked by
 * rapor_id.
 */
namespace RALSAREL.Common.Objects.DataBaseTypes.CustomTypes
{
    public class ralsarel_tbl_hasta_rapor_doktor : DataBaseTypes
    {
        public int id { get; set; }

        public int rapor_id { get; set; }

        public string diploma_no { get; set; }
        public string tescil_no { get; set; }
        public string brans { get; set; }
        public string ad { get; set; }
        public string soyad { get; set; }
    }
}
