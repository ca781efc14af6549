/*
 * Request selecting by a string ReceteNo; the value is passed as written, with no format check in
 * this type.
 */
using RALSAREL.Common.BusinessMessages;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Ticari.Satis
{
    public class SatisFaturaKalemSelectByReceteNoRequest : BaseBusinessRequest
    {
        [DataMember]
        public string ReceteNo { get; set; }
    }
}
