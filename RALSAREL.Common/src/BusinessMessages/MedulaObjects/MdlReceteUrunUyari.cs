/*
 * Groups product ids with a prescription number, a sales invoice id and two warning flags as plain
 * settable properties.
 */
namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    public class MdlReceteUrunUyari
    {
        public int[] m_urun_id { get; set; }
        public string m_recete_no { get; set; }
        public int m_satis_fatura_id { get; set; }
        public bool m_sut_uyari { get; set; }
        public bool m_medula_uyar_notu { get; set; }
    }
}
