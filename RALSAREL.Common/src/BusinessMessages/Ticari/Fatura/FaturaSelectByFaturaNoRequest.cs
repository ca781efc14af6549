/*
 * Data-contract request combining FaturaNo with CariId, IslemTipi and FaturaYil. The year field is
 * a string, so it is sent as text rather than as an integer.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Fatura
{
    [DataContract]
    public class FaturaSelectByFaturaNoRequest:BaseBusinessRequest
    {
        [DataMember]
        public string FaturaNo { get; set; }
        [DataMember]
        public int CariId { get; set; }

        [DataMember]
        public int IslemTipi { get; set; }

        [DataMember]
        public string FaturaYil { get; set; }
    }
}
