/*
 * Request made of four separate boolean switches that choose which groups of QR code records to
 * include, plus one date. Any combination of the switches can be sent, including all false.
 */
using System;

namespace RALSAREL.Common.BusinessMessages.Ticari.QrCode
{
    using System.Runtime.Serialization;

    [DataContractAttribute]
    public class GetAllStockQRCodesRequest : BaseBusinessRequest
    {
        [DataMember]
        public bool UzerindekiKarekodlariGetir { get; set; }

        [DataMember]
        public bool TakasKarekodlariGetir { get; set; }

        [DataMember]
        public bool EmanetKarekodlariGetir { get; set; }

        [DataMember]
        public bool SatisKarekodlariGetir { get; set; }

        /// <summary>
        /// This value type cannot be null, so a caller that leaves it unset sends
        /// DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime SatisKarekodlarMiad { get; set; }
    }
}
