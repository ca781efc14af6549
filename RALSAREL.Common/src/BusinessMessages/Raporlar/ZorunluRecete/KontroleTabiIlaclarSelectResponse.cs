/*
 * Response that returns ralsarel_tmp_kontrole_tabi_ilaclar rows in ReceteList together with the
 * start_date and end_date pair. All three are marked DataMember, and the list is null until set.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar.ZorunluRecete
{
    [DataContract]
    public class KontroleTabiIlaclarSelectResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tmp_kontrole_tabi_ilaclar> ReceteList { get; set; }

        [DataMember]
        public DateTime start_date { get; set; }
        [DataMember]
        public DateTime end_date { get; set; }
    }
}
