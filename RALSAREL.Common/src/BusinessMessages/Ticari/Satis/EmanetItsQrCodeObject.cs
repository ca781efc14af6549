/*
 * Pairs one ralsarel_view_rpt_emanet_hasta_dokum row with one ralsarel_tbl_qr_kod record, so the
 * two travel together as a single object.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class EmanetItsQrCodeObject
    {
        public ralsarel_view_rpt_emanet_hasta_dokum EmanetDokum { get; set; }
        public ralsarel_tbl_qr_kod QrCode { get; set; }
    }
}
