/*
 * Response that pairs one ralsarel_tbl_cari_eczane record with showNotfy, in the same layout as
 * GetQrKodDepoResponse.
 */
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Ticari.QrCode
{
    using RALSAREL.Common.BusinessMessages;
    using System.Runtime.Serialization;

    [DataContractAttribute]
    public class GetQrKodEczaneResponse : BaseBusinessResponse
    {
        [DataMember]
        public ralsarel_tbl_cari_eczane eczane_eleman { get; set; }

        /// <summary>
        /// This flag is false when the server leaves it unset.
        /// </summary>
        [DataMember]
        public bool showNotfy { get; set; }
    }
}
