/*
 * Request updating a queue entry, named by id, with its status, finished flag, terminal serial
 * number, update time, document number and aciklama, together with the payment split into nullable
 * amounts.
 */
using RALSAREL.Common.BusinessMessages;
using System;

namespace RALSAREL.Common.Objects.BusinessMessages.Yazarkasa.EczaciPos
{
    public class EczaciPosQueueUpdateStatusRequest : BaseBusinessRequest
    {
        public int id { get; set; }
        public string status { get; set; }
        public bool finished { get; set; }
        public string terminalserialnumber { get; set; }
        public DateTime updatedate { get; set; }
        public string documentno { get; set; }
        public string aciklama { get; set; }
        /// <summary>
        /// Nullable payment parts let a caller send null for a part instead of 0.
        /// </summary>
        public decimal? cashamount { get; set; }
        public decimal? creditcardfirstamount { get; set; }
        public decimal? creditcardsecondamount { get; set; }
        public decimal? openaccountamount { get; set; }
        public decimal? efttransferamount { get; set; }
    }
}
