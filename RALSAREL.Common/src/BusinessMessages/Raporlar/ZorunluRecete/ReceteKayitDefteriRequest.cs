/*
 * Request with non-nullable start_date and end_date and an int recete_id that defaults to 0 when
 * not set.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar.ZorunluRecete
{
    [DataContract]
    public class ReceteKayitDefteriRequest : BaseBusinessRequest
    {
        [DataMember]
        public DateTime start_date { get; set; }
        [DataMember]
        public DateTime end_date { get; set; }
        [DataMember]
        public int recete_id { get; set; }
    }
}
