/*
 * Response message returning a list of ralsarel_tbl_hasta_raporlar rows in raporList, its only
 * data member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Current
{
    [DataContract]
    public class PatientReportResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_hasta_raporlar> raporList { get; set; }
    }
}
