using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Ticari.Satis
{
    /// <summary>
    /// Response with the product rows for that prescription type lookup.
    /// </summary>
    public class RenkliReceteQrReceteTipObjectsResponse : BaseBusinessResponse
    {
        /// <summary>
        /// Rows of ralsarel_tbl_mustahzar_temel in spite of the QR name.
        /// </summary>
        [DataMember]
        public List<ralsarel_tbl_mustahzar_temel> QRCodeList { get; set; }
    }
}
