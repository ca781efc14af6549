/*
 * Response that returns ralsarel_tmp_recete_kayit_defteri rows in ReceteList with the start_date
 * and end_date pair. Every member is a DataMember, and the list starts null.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar.ZorunluRecete
{
    [DataContract]
    public class ReceteKayitDefteriResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tmp_recete_kayit_defteri> ReceteList { get; set; }

        [DataMember]
        public DateTime start_date { get; set; }
        [DataMember]
        public DateTime end_date { get; set; }
    }
}
