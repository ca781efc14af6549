/*
 * Groups the lists behind a GunSonu operations report. The three emanet lists share
 * ralsarel_view_emanet_user and the two takas lists share ralsarel_view_takas_fatura_kalem, so
 * only the property name tells what each list holds.
 */
using System.Collections.Generic;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Objects.CommonObjects.Report
{
    public class GunSonuIslemReportObject
    {

        public List<ralsarel_view_emanet_user> EklenenEmanetler { get; set; }
        public List<ralsarel_view_emanet_user> KapananEmanetler { get; set; }
        public List<ralsarel_view_emanet_user> VadesiDolanEmanetler { get; set; }
        public List<ralsarel_view_takas_fatura_kalem> AlinanTakasUrun { get; set; }
        public List<ralsarel_view_takas_fatura_kalem> VerilenTakasUrun { get; set; }
        public List<ralsarel_tbl_cari_hasta_veresiye_satis> VeresiyeBilgi { get; set; }
    }
}
