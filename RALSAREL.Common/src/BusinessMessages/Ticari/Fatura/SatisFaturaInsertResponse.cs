/*
 * Response returned after a sales invoice insert. It carries the new invoice and prescription ids,
 * the miad differences, separate QR code lists for the sale and for cancellation, and the
 * institution and account ids. It holds data only.
 */
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Fatura
{
    [DataContract]
    public class SatisFaturaInsertResponse : BaseBusinessResponse
    {
        [DataMember]
        public int SatisFaturaId { get; set; }
        
        [DataMember]
        public int SatisReceteId { get; set; }

        [DataMember]
        public List<Objects.Selling.MiadFarklilik> ManuelMiadEksikListesi { get; set; }

        [DataMember]
        public List<ralsarel_tbl_qr_kod> SatisQrKodList { get; set; }

        [DataMember]
        public List<ralsarel_tbl_qr_kod> SatisIptalQrKodList { get; set; }

        [DataMember]
        public bool Medulali { get; set; }

        [DataMember]
        public int KurumId { get; set; }

        [DataMember]
        public int CariId { get; set; }

        /// <summary>
        /// Defaults to true, so the flag reads true unless the service sets it otherwise.
        /// </summary>
        [DataMember]
        public bool FisKesilenTutarVarMi { get; set; } = true;

        public SatisFaturaInsertResponse()
        {
        }
    }
}
