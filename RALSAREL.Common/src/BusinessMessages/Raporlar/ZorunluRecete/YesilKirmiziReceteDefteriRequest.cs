/*
 * Request with non-nullable start_date and end_date, an isIslemTarihi bool that defaults to false,
 * and a recete_tipi string. Its members are those of AntiTnfReceteRequest plus recete_tipi.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar.ZorunluRecete
{
    [DataContract]
    public class YesilKirmiziReceteDefteriRequest : BaseBusinessRequest
    {
        [DataMember]
        public DateTime start_date { get; set; }

        [DataMember]
        public DateTime end_date { get; set; }

        [DataMember]
        public bool isIslemTarihi { get; set; }

        [DataMember]
        public string recete_tipi { get; set; }

    }
}
