/*
 * Response listing ralsarel_view_appointment_kullanici_job_history rows in selectedList, which is
 * null until assigned.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Objects.BusinessMessages.GorevListesi
{
    [DataContract]
    public class GorevListesiObjectSelectResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_view_appointment_kullanici_job_history> selectedList { get; set; }
    }
}
