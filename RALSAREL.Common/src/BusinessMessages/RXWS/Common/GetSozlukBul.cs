/*
 * Same shape as the GetLaboratuvarBul pair: the request sends a Desen string and the response
 * returns an arr_kodmadde in Yanit, both as DataMembers.
 */
using RALSAREL.Entegration.RXWSEntegration.RXWS;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.RXWS.Common
{
    [DataContract]
    public class GetSozlukBulRequest : BaseBusinessRequest
    {
        [DataMember]
        public string Desen { get; set; }
    }

    [DataContract]
    public class GetSozlukBulResponse : BaseBusinessResponse
    {
        [DataMember]
        public arr_kodmadde Yanit { get; set; }
    }
}
