using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.UTS
{
    /// <summary>
    /// Response with the medical device tracking notifications found.
    /// </summary>
    [DataContract]
    public class UTSBildirimListesiResponse : BaseBusinessResponse
    {
        /// <summary>
        /// Has no DataMember, so the DataContract serializer leaves this list out.
        /// </summary>
        public List<ralsarel_tbl_uts_bildirimler> Bildirimler { get; set; }
    }
}
