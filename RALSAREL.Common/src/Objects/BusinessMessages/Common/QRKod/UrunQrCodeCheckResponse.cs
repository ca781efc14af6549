/*
 * Response listing QrCodeInfo entries, each an urun_id with its count_qr_codes.
 */
using System.Collections.Generic;
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Common.QRKod
{
    public class UrunQrCodeCheckResponse : BaseBusinessResponse
    {
        /// <summary>
        /// A field rather than a property, so GetProperties-based code does not see it.
        /// </summary>
        public List<QrCodeInfo> QrCodeInfos;
    }

    public class QrCodeInfo
    {
        public int urun_id { get; set; }

        public int count_qr_codes { get; set; }
    }
}
