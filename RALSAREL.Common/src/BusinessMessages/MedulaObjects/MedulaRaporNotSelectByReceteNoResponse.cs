/*
 * A data contract response returning MdlRaporNotu rows, an attribute-free type, in RaporNotList.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class MedulaRaporNotSelectByReceteNoResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<MdlRaporNotu> RaporNotList { get; set; }
    }
}
