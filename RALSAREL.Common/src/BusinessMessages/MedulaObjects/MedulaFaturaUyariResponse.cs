/*
 * A data contract response returning MdlRenkUyari rows, which stay null unless set.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class MedulaFaturaUyariResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<MdlRenkUyari> RenkUyariList { get; set; }
    }
}
