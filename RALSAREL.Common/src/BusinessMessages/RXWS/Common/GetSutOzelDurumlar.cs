/*
 * Wraps a sut_sorgula_Request in the request and returns ml_sonuc results in OzelUrunList.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Entegration.RXWSEntegration.RXWS;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.RXWS.Common
{    
    [DataContract]
    public class GetSutOzelDurumlarRequest : BaseBusinessRequest
    {
        [DataMember]
        public sut_sorgula_Request Request { get; set; }
    }

    [DataContract]
    public class GetSutOzelDurumlarResponse : BaseBusinessResponse
    {
        /// <summary>
        /// Carries no DataMember attribute, so a DataContractSerializer leaves this list out of the
        /// serialized response.
        /// </summary>
        public List<ml_sonuc> OzelUrunList { get; set; }
    }
}
