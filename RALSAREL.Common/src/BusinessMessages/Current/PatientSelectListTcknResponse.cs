/*
 * Response message that splits its results into two lists. matched_list holds
 * ralsarel_tbl_cari_hasta records, and unmatched_list holds strings, the same element type as the
 * tckn lists the requests send.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Current
{
    [DataContract]
    public class PatientSelectListTcknResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_cari_hasta> matched_list { get; set; }

        [DataMember]
        public List<string> unmatched_list { get; set; }
    }
}
