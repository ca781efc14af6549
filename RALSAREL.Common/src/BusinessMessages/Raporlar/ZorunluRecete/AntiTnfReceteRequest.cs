/*
 * Request with non-nullable start_date and end_date and an isIslemTarihi bool that defaults to
 * false. All three are marked DataMember.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar.ZorunluRecete
{
    [DataContract]
    public class AntiTnfReceteRequest : BaseBusinessRequest
    {
        [DataMember]
        public DateTime start_date { get; set; }

        [DataMember]
        public DateTime end_date { get; set; }

        [DataMember]
        public bool isIslemTarihi { get; set; }

        
    }
}
