/*
 * Response that pairs one ralsarel_tbl_cari_depo record with a boolean flag.
 */
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Ticari.QrCode
{
    using RALSAREL.Common.BusinessMessages;
    using System.Runtime.Serialization;

    [DataContractAttribute]
    public class GetQrKodDepoResponse : BaseBusinessResponse
    {
        [DataMember]
        public ralsarel_tbl_cari_depo depo_eleman { get; set; }

        /// <summary>
        /// This is a plain bool, so it serializes as false whenever the server does not set it.
        /// </summary>
        [DataMember]
        public bool showNotfy { get; set; }
    }
}
