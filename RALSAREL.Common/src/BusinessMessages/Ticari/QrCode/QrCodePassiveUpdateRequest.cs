using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Ticari.QrCode
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Sets QR-coded and non-QR products active or passive, with a deactivation reason.
    /// </summary>
    [DataContractAttribute]
    public class QrCodePassiveUpdateRequest : BaseBusinessRequest
    {
        /// <summary>
        /// Pasifleştirilecek QR Kod Listesi
        /// </summary>        
        [DataMember]
        public List<ralsarel_tbl_qr_kod> QRKodListe { get; set; }

        /// <summary>
        /// Pasifleştirilecek Ürünlerin ID Listesi
        /// </summary>        
        [DataMember]
        public List<int> KarekodsuzUrunler { get; set; }


        /// <summary>
        /// Pasifleştirilecek Ürünlerin ID Listesi
        /// </summary>        
        [DataMember]
        public List<int> KarekodsuzDeleteList { get; set; }

        /// <summary>
        /// aktif yada pasif olma bilgisi
        /// </summary>        
        [DataMember]
        public bool aktif { get; set; }

        /// <summary>
        /// Ürün Deaktivasyon Nedeni
        /// </summary>        
        [DataMember]
        public int DeaktivasyonNedeni { get; set; }

        /// <summary>
        /// Envanter kaydı yapılsın mı?
        /// </summary>
        [DataMember]
        public bool EnvanterIsle { get; set; } = true;
    }
}
