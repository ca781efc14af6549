/*
 * Request filtering UTS notifications by int islem_id and islem_tipi, a
 * ralsarel_tbl_uts_bildirimler row and a start and end date.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;
using System;

namespace RALSAREL.Common.Objects.BusinessMessages.UTS
{
    [DataContract]
    public class UTSBildirimListesiFiltreRequest : BaseBusinessRequest
    {
        [DataMember]
        public int islem_id { get; set; }
        [DataMember]
        public int islem_tipi { get; set; }
        [DataMember]
        public ralsarel_tbl_uts_bildirimler bildirimler { get; set; }
        /// <summary>
        /// Both dates are non-nullable DateTime, so when unset they hold DateTime.MinValue rather
        /// than null.
        /// </summary>
        [DataMember]
        public DateTime BaslangicTarihi { get; set; }
        [DataMember]
        public DateTime BitisTarihi { get; set; }

    }
}
