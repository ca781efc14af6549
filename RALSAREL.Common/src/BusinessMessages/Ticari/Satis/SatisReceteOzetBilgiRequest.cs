/*
 * Request keyed by a string ReceteNumarasi rather than an integer id; the string is null when
 * unset.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContractAttribute]
    public class SatisReceteOzetBilgiRequest : BaseBusinessRequest
    {
        [DataMember]
        public string ReceteNumarasi { get; set; }
    }
}
