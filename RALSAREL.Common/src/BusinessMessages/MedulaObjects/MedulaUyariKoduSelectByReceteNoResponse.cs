/*
 * A response returning UyariKoduObjects rows; unlike its siblings, the class has no DataContract
 * attribute.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    public class MedulaUyariKoduSelectByReceteNoResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<UyariKoduObjects> UyariKoduList { get; set; }
    }
}
