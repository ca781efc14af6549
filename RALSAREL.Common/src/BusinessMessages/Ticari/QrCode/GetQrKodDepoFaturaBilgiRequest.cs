/*
 * Request with an optional integer id and three string identifiers for one QR code.
 */
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Ticari.QrCode
{
    using System.Runtime.Serialization;

    [DataContractAttribute]
    public class GetQrKodDepoFaturaBilgiRequest : BaseBusinessRequest
    {
        /// <summary>
        /// The id is nullable, so an omitted id can be told apart from 0. The three string fields
        /// are null unless they are set.
        /// </summary>
        [DataMember]
        public int? qr_code_id { get; set; }

        [DataMember]
        public string global_ticaret_numarasi { get; set; }
        [DataMember]
        public string parti_numarasi { get; set; }
        [DataMember]
        public string seri_numarasi { get; set; }
    }
}
