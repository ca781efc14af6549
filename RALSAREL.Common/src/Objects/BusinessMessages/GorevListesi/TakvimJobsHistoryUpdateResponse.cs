/*
 * Response holding a JobsHistory list of the same row type as TakvimJobHistoryUpdateRequest; null
 * until assigned.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Objects.BusinessMessages.GorevListesi
{
    [DataContract]
    public class TakvimJobsHistoryUpdateResponse:BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_takvim_appointment_jobs> JobsHistory { get; set; }
    }
}
