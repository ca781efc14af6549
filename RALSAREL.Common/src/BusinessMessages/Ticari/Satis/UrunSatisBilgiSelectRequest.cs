using RALSAREL.Common.Objects.DataBaseTypes;
using System;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    using System.Runtime.Serialization;

    [DataContractAttribute]
    public class UrunSatisBilgiSelectRequest : BaseBusinessRequest
    {
        /// <summary>
        /// QrCode Var mı?
        /// </summary>
        [DataMember]
        public ralsarel_tbl_qr_kod QrKod { get; set; }

        /// <summary>
        /// QR Kod ise seçilen ürüne göre karekodlar getirilecek barkod ise seçilen ürüne göre barkodlu ürünler getirilecek.
        /// </summary>
        [DataMember]
        public bool IsQR { get; set; }

        /// <summary>
        /// Start and end of the sales date range to search.
        /// </summary>
        [DataMember]
        public DateTime StartDate { get; set; }

        [DataMember]
        public DateTime EndDate { get; set; }
    }
}
