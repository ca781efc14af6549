/*
 * Request carrying a list of QR code ids plus two integers, bulundugu_yer and
 * satis_fatura_kalem_id, shared by the whole list.
 */
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Common.QRKod
{
   public class QrCodeSatisaTasiRequest : BaseBusinessRequest
    {
        public List<int> qr_kod_id_list { get; set; }
        public int bulundugu_yer { get; set; }
        public int satis_fatura_kalem_id { get; set; }
    }
}
