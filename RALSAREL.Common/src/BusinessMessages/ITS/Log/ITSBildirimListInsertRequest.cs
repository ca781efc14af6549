/*
 * Request for inserting notification log entries, held as several lists plus single values such as
 * the notification type and date, and it has no data-contract attributes.
 */
using System;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.ITS.Log
{
    public class ITSBildirimListInsertRequest :BaseBusinessRequest
    {
        public List<string> seriNoList { get; set; }
        public List<string> barkodList { get; set; }
        public List<bool> succeedList { get; set; }
        public List<string> durumList { get; set; }
        /// <summary>
        /// bildirimTipi, bildirimTarihi and bildirim_tr_no hold one value for the whole request,
        /// unlike the list members around them.
        /// </summary>
        public int bildirimTipi { get; set; }
        public DateTime bildirimTarihi { get; set; }
        public string bildirim_tr_no { get; set; }
        public List<string> glnList { get; set; }
        public List<string> receteNoList { get; set; }
        public List<bool> manuelBildirimList { get; set; }
        public List<int>  satisIdList { get; set; }
        public string eczaneKodu { get; set; }
        public List<string> partiNoList { get; set; }
        public string hastaTckn { get; set; }
    }
}
