/*
 * Request carrying global_ticaret_num and seri_num as two strings, the same two-string shape
 * PageQrCodeObject keeps.
 */
using RALSAREL.Common.BusinessMessages;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Ticari.Satis
{
    public class RenkliReceteQrConverObjectsRequest : BaseBusinessRequest
    {
        [DataMember]
        public string global_ticaret_num { get; set; }
        [DataMember]
        public string seri_num { get; set; }
    }
}
