/*
 * Response returning EmanetList as rows of ralsarel_view_emanet, the view type rather than the
 * Emanet bundle used by other responses.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class EmanetQrListKontrolResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_view_emanet> EmanetList { get; set; }
    }
}
