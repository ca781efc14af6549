/*
 * Response with two separately serialized lists of ralsarel_tbl_qr_kod records.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.QrCode
{
    [DataContractAttribute]
    public class GetQrCodeDurumResponse : BaseBusinessResponse
    {
        /// <summary>
        /// This list has the same member name and type as the request's QRKodListe.
        /// </summary>
        [DataMember]
        public List<ralsarel_tbl_qr_kod> QRKodListe { get; set; }

        /// <summary>
        /// Sistemde GİRİŞİ yapılmamış ve yazışı var olan QR-Kodlar
        /// </summary>
        [DataMember]
        public List<ralsarel_tbl_qr_kod> SistemdeBulunmayanQrKodlar { get; set; }
    }
}
