/*
 * Data-contract request and empty response. The request sends updateTipi as a plain integer
 * alongside kofreUrunList, a list of KofreUrun objects. The response adds no members to
 * BaseBusinessResponse.
 */
using System.Collections.Generic;
using RALSAREL.Common.Objects.Commercial.Bill;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Fatura
{
    [DataContract]
    public class KofreStokUpdateRequest : BaseBusinessRequest
    {
        [DataMember]
        public int updateTipi { get; set; }

        [DataMember]
        public List<KofreUrun> kofreUrunList { get; set; }

    }
    [DataContract]
    public class KofreStokUpdateResponse : BaseBusinessResponse
    {
    }
}
