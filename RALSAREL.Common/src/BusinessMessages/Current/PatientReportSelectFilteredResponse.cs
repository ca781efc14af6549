/*
 * Response message returning ralsarel_view_rpt_hasta_rapor_liste_for_report rows in result, its
 * only data member.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
    [DataContract]
    public class PatientReportSelectFilteredResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_view_rpt_hasta_rapor_liste_for_report> result { get; set; }
    }
}
