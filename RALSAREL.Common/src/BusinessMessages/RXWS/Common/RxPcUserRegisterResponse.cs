/*
 * Returns the pcuser_register_Response object from the RXWS integration together with two separate
 * result strings, ResultMessage and ResultStatus.
 */
using System.Runtime.Serialization;
using RALSAREL.Entegration.RXWSEntegration.RXWS;

namespace RALSAREL.Common.BusinessMessages.RXWS.Common
{
    [DataContract]
    public class RxPcUserRegisterResponse : BaseBusinessResponse
    {
        [DataMember]
        public pcuser_register_Response Response { get; set; }

        [DataMember]
        public string ResultMessage { get; set; }

        [DataMember]
        public string ResultStatus { get; set; }
    }
}
