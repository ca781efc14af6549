/*
 * Data-contract request with the same shape as FaturaSelectByFaturaNoRequest (a string, two ints
 * and a string), keyed by IrsaliyeNo instead. Its members cariId, islemTipi and irsaliyeYil use
 * lower-case names, and those names become the serialized member names.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Fatura
{
    [DataContract]
    public class FaturaSelectByIrsaliyeNoRequest:BaseBusinessRequest
    {
        [DataMember]
        public string IrsaliyeNo { get; set; }
        [DataMember]
        public int cariId { get; set; }

        [DataMember]
        public int islemTipi { get; set; }

        [DataMember]
        public string irsaliyeYil { get; set; }
    }
}
