/*
 * Serializable response returning a notification id string and a list of QR code rows; neither
 * member has a default value.
 */
using System.Collections.Generic; 
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.ITS
{
    [DataContract]

    public class ITSBuyProductResponse : BaseBusinessResponse
    {
        [DataMember()]
        public string NotificationID { get; set; }
        [DataMember()]
        public List<ralsarel_tbl_qr_kod> QRKodListe { get; set; }
    }
}
