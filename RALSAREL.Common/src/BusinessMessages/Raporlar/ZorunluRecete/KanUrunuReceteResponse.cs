/*
 * Response that returns ralsarel_tmp_mor_turuncu_recete rows with the start_date, end_date and
 * recete_tipi values. All are marked DataMember, so the range and type travel back alongside the
 * rows.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar.ZorunluRecete
{
    [DataContract]
    public class KanUrunuReceteResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tmp_mor_turuncu_recete> ReceteList { get; set; }

        [DataMember]
        public DateTime start_date { get; set; }
        [DataMember]
        public DateTime end_date { get; set; }

        [DataMember]
        public string recete_tipi { get; set; }
    }
}
