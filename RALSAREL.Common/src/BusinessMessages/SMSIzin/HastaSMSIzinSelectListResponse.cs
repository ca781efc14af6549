using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.SMSIzin
{
    /// <summary>
    /// Returns the patient rows that answer a HastaSMSIzinSelectListRequest.
    /// </summary>
    [DataContract]
    public class HastaSMSIzinSelectListResponse: BaseBusinessResponse
    {
        /// <summary>
        /// Whole patient table rows, not just consent flags, so every mapped column of
        /// ralsarel_tbl_cari_hasta is serialized.
        /// </summary>
        [DataMember]
        public List<ralsarel_tbl_cari_hasta> OnayList { get; set; }
    }
}
