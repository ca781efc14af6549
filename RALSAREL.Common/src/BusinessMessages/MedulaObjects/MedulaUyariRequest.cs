/*
 * A data contract request carrying MdlBarkodAdet entries and a receteNo, which serializes in lower
 * camel case as named.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class MedulaUyariRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<MdlBarkodAdet> BarkodAdetList { get; set; }

        [DataMember]
        public string receteNo { get; set; }

    }
}
