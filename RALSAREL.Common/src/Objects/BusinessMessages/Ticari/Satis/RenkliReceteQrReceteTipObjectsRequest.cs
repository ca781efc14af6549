/*
 * Request naming one product by its int urun_id; an unset value arrives as 0.
 */
using RALSAREL.Common.BusinessMessages;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Ticari.Satis
{
    public class RenkliReceteQrReceteTipObjectsRequest : BaseBusinessRequest
    {
        [DataMember]
        public int urun_id { get; set; }
    }
}
