/*
 * Pairs SatisFaturaIdList with a single FisNo string, so one value goes with the whole id list.
 * The response declares no members.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class SatisFaturaSetFisNoRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<int> SatisFaturaIdList { get; set; }
        [DataMember]
        public string FisNo { get; set; }
    }
}
