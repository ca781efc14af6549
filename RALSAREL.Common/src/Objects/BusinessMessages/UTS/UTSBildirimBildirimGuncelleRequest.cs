using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.UTS
{
    /// <summary>
    /// Request that moves a notification from an old transaction to a new one.
    /// </summary>
    [DataContract]
    public class UTSBildirimBildirimGuncelleRequest : BaseBusinessRequest
    {
        [DataMember]
        public int yeni_islem_id { get; set; }
        /// <summary>
        /// These fields identify the old transaction, its type and the notification to move.
        /// </summary>
        [DataMember]
        public int eski_islem_id { get; set; }
        [DataMember]
        public int islem_tipi { get; set; }
        [DataMember]
        public string bildirim_id { get; set; }
    }
}
