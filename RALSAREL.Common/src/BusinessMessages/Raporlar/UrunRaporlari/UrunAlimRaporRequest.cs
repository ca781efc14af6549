/*
 * Request combining two optional date ranges, one on fatura dates and one on irsaliye dates, with
 * three int filters. DepoId, FaturaTipi and IslemTipi default to 0. The UrunIdList starts null,
 * and every member is marked DataMember.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar.UrunRaporlari
{
    [DataContract]
    public class UrunAlimRaporRequest : BaseBusinessRequest
    {
        [DataMember]
        public DateTime? FaturaTarihBaslangic { get; set; }

        [DataMember]
        public DateTime? FaturaTarihBitis { get; set; }

        [DataMember]
        public DateTime? IrsaliyeTarihBaslangic { get; set; }
        [DataMember]
        public DateTime? IrsaliyeTarihBitis { get; set; }
        [DataMember]
        public int DepoId { get; set; }

        [DataMember]
        public int FaturaTipi { get; set; }
        [DataMember]
        public int IslemTipi { get; set; }
        [DataMember]
        public List<int> UrunIdList { get; set; }
    }
}
