/*
 * Serializable bundle that joins one ralsarel_tbl_emanet row with one ralsarel_tbl_qr_kod record
 * and adds an int status and display strings. It is the element type of the lists in
 * EmanetDeleteRequest, EmanetSelectResponse, EmanetSelectByQrResponse and
 * EmanetGruptanSelectResponse.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class Emanet
    {
        [DataMember]
        public ralsarel_tbl_emanet emanetBilgi { get; set; }
        [DataMember]
        public ralsarel_tbl_qr_kod qrCode { get; set; }
        [DataMember]
        public int itsDurum { get; set; }
        [DataMember]
        public string hastaAdi { get; set; }
        [DataMember]
        public string urunAdi { get; set; }
        [DataMember]
        public string kullaniciAdi { get; set; }
        [DataMember]
        public string Grup { get; set; }
    }
}
