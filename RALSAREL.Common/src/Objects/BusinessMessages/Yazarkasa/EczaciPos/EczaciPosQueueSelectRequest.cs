/*
 * Filter for reading the EczaciPos queue; every member is nullable, so a caller may leave any
 * criterion null and set only those it needs.
 */
using RALSAREL.Common.BusinessMessages;
using System;

namespace RALSAREL.Common.Objects.BusinessMessages.Yazarkasa.EczaciPos
{
    public class EczaciPosQueueSelectRequest : BaseBusinessRequest
    {
        /// <summary>
        /// pk ralsarel_tbl_eczacipos_queue_list
        /// </summary>
        public int? id { get; set; }
        public int? satis_fatura_id { get; set; }
        public long? invoiceid { get; set; }
        public long? pospaymentid { get; set; }
        public string status { get; set; }
        public bool? finished { get; set; }
        /// <summary>
        /// startDate and endDate are separate nullable bounds, so either one can be sent alone.
        /// </summary>
        public DateTime? startDate { get; set; }
        public DateTime? endDate { get; set; }
        public int? odeme_tipi { get; set; }
        public int? hasta_id { get; set; }
        public bool? veresiye { get; set; }
        public bool? faturagonderimtipi { get; set; }
    }
}
