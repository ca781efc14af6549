/*
 * A plain report-note row with no data contract attributes; rapor_not_tipi is its only non-string
 * member.
 */
namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    public class MdlRaporNotu
    {
        public string rapor_no { get; set; }

        public string rapor_notu { get; set; }

        public string urun_barkod { get; set; }

        public int rapor_not_tipi { get; set; }
        public string ek_barkod { get; set; }

    }
}
