/*
 * Request with non-nullable start_date and end_date and a recete_tipi string that is null unless
 * set.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar.ZorunluRecete
{
    [DataContract]
    public class KanUrunuReceteRequest : BaseBusinessRequest
    {
        [DataMember]
        public DateTime start_date { get; set; }
        [DataMember]
        public DateTime end_date { get; set; }

        [DataMember]
        public string recete_tipi { get; set; }
    }
}
