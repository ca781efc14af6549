/*
 * Response that returns ralsarel_tmp_kirmizi_yesil_recete rows with two date pairs,
 * start_date/end_date and islem_start_date/islem_end_date, and a recete_tipi string. It declares
 * the same members as YesilKirmiziReceteDefteriResponse, but neither type derives from the other.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar.ZorunluRecete
{
    [DataContract]
    public class AntiTnfReceteResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tmp_kirmizi_yesil_recete> ReceteList { get; set; }

        [DataMember]
        public DateTime start_date { get; set; }
        [DataMember]
        public DateTime end_date { get; set; }

        [DataMember]
        public DateTime islem_start_date { get; set; }
        [DataMember]
        public DateTime islem_end_date { get; set; }

        [DataMember]
        public string recete_tipi { get; set; }
    }
}
