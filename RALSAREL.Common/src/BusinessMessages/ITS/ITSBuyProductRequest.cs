/*
 * Serializable request carrying a stakeholder code, a list of QR code rows and two boolean flags;
 * the list starts null until a caller assigns it.
 */
using System.Collections.Generic; 
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.ITS
{
    [DataContract]
    public class ITSBuyProductRequest : BaseBusinessRequest
    {
        [DataMember()]
        public string StakeHolderCode { get; set; }

        [DataMember()]
        public List<ralsarel_tbl_qr_kod> QRKodListe { get; set; }
        [DataMember()]
        public bool IsTakasAlim { get; set; }
        [DataMember()]
        public bool ManuelBildirim { get; set; }

    }

}
