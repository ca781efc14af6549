/*
 * Carries a list of prescription ids to the service and returns QR code rows for printing as
 * CezaeviKarekodRaporObject items; both classes travel by data contract.
 */
using RALSAREL.Common.BusinessMessages;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Raporlar
{
    /// <summary>
    /// QR codes of the given prison prescriptions, for printing (fun_ceza_evi_karekod_listesi_yazdır_filtered).
    /// </summary>
    [DataContract]
    public class CezaEviKarekodListeObjectsRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<int> ReceteIdList { get; set; }
    }

    [DataContract]
    public class CezaEviKarekodListeObjectsSelectRespose : BaseBusinessResponse
    {
        /// <summary>
        /// Null until the response is filled, so check it before iterating.
        /// </summary>
        [DataMember]
        public List<CezaeviKarekodRaporObject> CezaEvi { get; set; }
    }
}
