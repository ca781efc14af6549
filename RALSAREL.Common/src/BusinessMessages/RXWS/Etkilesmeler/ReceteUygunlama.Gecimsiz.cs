/*
 * The request sends int product ids in UrunList; the response returns an arr_str_arr_str2 in
 * resultHtml.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Entegration.RXWSEntegration.RXWS;

namespace RALSAREL.Common.BusinessMessages.RXWS.Etkilesmeler
{
    [DataContract]
    public class ReceteGecimsizlikRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<int> UrunList { get; set; }
    }

    [DataContract]
    public class ReceteGecimsizlikResponse : BaseBusinessResponse
    {
        /// <summary>
        /// Has no DataMember, so a DataContractSerializer omits resultHtml.
        /// </summary>
        public arr_str_arr_str2 resultHtml { get; set; }
    }
}
