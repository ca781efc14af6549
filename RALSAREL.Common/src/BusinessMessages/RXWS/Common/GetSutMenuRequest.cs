/*
 * Request and response pair keyed by an int Yil, with the response returning an arr_kodtanimid in
 * Yanit.
 */
using RALSAREL.Entegration.RXWSEntegration.RXWS;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.RXWS.Common
{
    [DataContract]
    public class GetSutMenuRequest : BaseBusinessRequest
    {
        /// <summary>
        /// A plain int, so a request sent without setting it carries 0.
        /// </summary>
        [DataMember]
        public int Yil { get; set; }
    }

    [DataContract]
    public class GetSutMenuResponse : BaseBusinessResponse
    {
        [DataMember]
        public arr_kodtanimid Yanit { get; set; }
    }
}
