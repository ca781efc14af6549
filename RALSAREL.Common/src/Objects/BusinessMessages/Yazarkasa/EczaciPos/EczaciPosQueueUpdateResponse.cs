/*
 * Response returning an entry's id with its status, finished flag, terminal serial number, update
 * time, document number and aciklama, the same fields EczaciPosQueueUpdateStatusRequest sends
 * apart from its payment amounts.
 */
using RALSAREL.Common.BusinessMessages;
using System;

namespace RALSAREL.Common.Objects.BusinessMessages.Yazarkasa.EczaciPos
{
    public class EczaciPosQueueUpdateResponse : BaseBusinessResponse
    {
        public int id { get; set; }
        public string status { get; set; }
        public bool finished { get; set; }
        public string terminalserialnumber { get; set; }
        public DateTime updatedate { get; set; }
        public string documentno { get; set; }
        public string aciklama { get; set; }
    }
}
