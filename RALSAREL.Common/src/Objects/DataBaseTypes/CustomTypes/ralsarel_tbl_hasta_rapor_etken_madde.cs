/*
 * Row type for an active ingredient on a report, with its SGK code and treatment scheme, linked by
 * rapor_id.
 */
namespace RALSAREL.Common.Objects.DataBaseTypes.CustomTypes
{
    public class ralsarel_tbl_hasta_rapor_etken_madde : DataBaseTypes
    {
        public int id { get; set; }

        public int rapor_id { get; set; }

        public string etken_madde_adi { get; set; }
        public string sgk_kodu { get; set; }
        public string tedavi_sema { get; set; }
    }
}
