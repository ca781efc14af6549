/*
 * Data-contract request whose only payload beyond the base request is FaturaIdList, a list of
 * integer ids.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Fatura
{
    [DataContract]
    public class FaturaDeleteSequentialRequest:BaseBusinessRequest
    {
        [DataMember]
        public List<int> FaturaIdList { get; set; }
    }
}
