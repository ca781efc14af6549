/*
 * The request sends int product ids in UrunList; the response returns a
 * mustahzar_recete_ozeldurumlar_Response in Result.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Entegration.RXWSEntegration.RXWS;

namespace RALSAREL.Common.BusinessMessages.RXWS.Etkilesmeler
{
    [DataContract]
    public class ReceteOzelDurumRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<int> UrunList { get; set; }
    }

    [DataContract]
    public class ReceteOzelDurumResponse : BaseBusinessResponse
    {
        /// <summary>
        /// Unlike UrunList, Result has no DataMember, so a DataContractSerializer omits it.
        /// </summary>
        public mustahzar_recete_ozeldurumlar_Response Result { get; set; }
    }
}
