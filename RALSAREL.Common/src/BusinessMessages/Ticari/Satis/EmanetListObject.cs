/*
 * Row object for Emanet listings and the element of EmanetFilterSelectResponse.emanetList. It
 * joins a ralsarel_view_emanet_user row and a QR record with a HastaId, an int ItsDurum, a string
 * ItsDurumText, a VadesiGecmis flag and a group string.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class EmanetListObject
    {
        [DataMember]
        public ralsarel_view_emanet_user EmanetBilgi { get; set; }
        [DataMember]
        public ralsarel_tbl_qr_kod QrCode { get; set; }
        [DataMember]
        public int HastaId { get; set; }
        [DataMember]
        public int ItsDurum { get; set; }
        [DataMember]
        public bool VadesiGecmis { get; set; }
        [DataMember]
        public string ItsDurumText { get; set; }
        [DataMember]
        public string Grup { get; set; }
    }
}
