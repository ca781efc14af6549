/*
 * Sends an optional StartDate and EndDate with a Receteli flag. SatisIdSelectByTipAndDateResponse
 * returns ids in SatisIdList.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class SatisIdSelectByTipAndDateRequest : BaseBusinessRequest
    {
        [DataMember]
        public DateTime? StartDate { get; set; }
        [DataMember]
        public DateTime? EndDate { get; set; }
        [DataMember]
        public bool Receteli { get; set; }
    }
}
