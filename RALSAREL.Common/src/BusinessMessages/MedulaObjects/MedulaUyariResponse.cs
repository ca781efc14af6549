/*
 * A data contract response returning MdlRenkUyari rows, the same shape as
 * MedulaFaturaUyariResponse.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class MedulaUyariResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<MdlRenkUyari> RenkUyariList { get; set; }
    }
}
