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
        /// The notifications found, sent to the client by the DataContract serializer.
        /// </summary>
        [DataMember]
        public List<ralsarel_tbl_uts_bildirimler> Bildirimler { get; set; }
    }
}
