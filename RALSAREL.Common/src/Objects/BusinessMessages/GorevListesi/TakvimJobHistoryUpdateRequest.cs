/*
 * Request carrying ralsarel_tbl_takvim_appointment_jobs rows under JobsHistory;
 * TakvimJobsHistoryUpdateResponse has a member of the same name and type.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Objects.BusinessMessages.GorevListesi
{
    [DataContract]
    public class TakvimJobHistoryUpdateRequest:BaseBusinessRequest
    {
        [DataMember]
        public List<ralsarel_tbl_takvim_appointment_jobs> JobsHistory { get; set; }
    }
}
