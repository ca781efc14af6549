/*
 * Same request shape as the ReceteGecimsizlik pair, but the response returns an arr_sutanaliz in
 * resultHtml.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Entegration.RXWSEntegration.RXWS;

namespace RALSAREL.Common.BusinessMessages.RXWS.Etkilesmeler
{
    [DataContract]
    public class ReceteSutAnalizRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<int> UrunList { get; set; }
    }

    [DataContract]
    public class ReceteSutAnalizResponse : BaseBusinessResponse
    {
        /// <summary>
        /// Unlike the ReceteGecimsizlik response, resultHtml here is a DataMember and so is
        /// serialized.
        /// </summary>
        [DataMember]
        public arr_sutanaliz resultHtml { get; set; }
    }
}
