/*
 * Extends ralsarel_view_rpt_hasta_rapor_liste with three string fields, sms_gonderildimi, arandimi
 * and devam_raporu, the first two matching those on ralsarel_view_dozaj_takip_for_report.
 */
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Current
{
    public class ralsarel_view_rpt_hasta_rapor_liste_for_report : ralsarel_view_rpt_hasta_rapor_liste
    {
        public string sms_gonderildimi { get; set; }
        public string arandimi { get; set; }
        public string devam_raporu { get; set; }
    }
}
