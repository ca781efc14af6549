/*
 * Pairs a request carrying one Desen string with a response returning one arr_kodmadde in Yanit;
 * every property is a DataMember, so both go through DataContract serialization.
 */
using RALSAREL.Entegration.RXWSEntegration.RXWS;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.RXWS.Common
{

    [DataContract]
    public class GetLaboratuvarBulRequest : BaseBusinessRequest
    {
        [DataMember]
        public string Desen { get; set; }
    }

    [DataContract]
    public class GetLaboratuvarBulResponse : BaseBusinessResponse
    {
        [DataMember]
        public arr_kodmadde Yanit { get; set; }
    }
}
