/*
 * Defines a serializable response with QR code rows, an all-codes-reported flag and a notification
 * id, and a request that wraps a purchase request and a purchase-return request as two separate
 * members, either of which may be left null.
 */
using System.Collections.Generic; 
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.ITS
{
    [DataContract]
    public class ItsAlimAlimIadeResponse : BaseBusinessResponse
    {
        [DataMember()]
        public List<ralsarel_tbl_qr_kod> QRKodListe { get; set; }
        [DataMember()]
        public bool TumKarekodlarBildirildi { get; set; }

        [DataMember()]
        public string NotificationID { get; set; }

    }

    public class ItsAlimAlimIadeRequest : BaseBusinessRequest
    {
        [DataMember()]
       public ITSBuyProductRequest AlimRequest { get; set; }
        [DataMember()]
        public ITS.AlimIade.ITSUrunAlimIadeRequest AlimIadeRequest { get; set; }
    }
}
