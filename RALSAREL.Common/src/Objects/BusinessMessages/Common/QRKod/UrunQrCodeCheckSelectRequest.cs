/*
 * Request carrying the ids to check in UrunIdListesi, a list that is null until assigned.
 */
using System.Collections.Generic;
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Common.QRKod
{
    public class UrunQrCodeCheckSelectRequest : BaseBusinessRequest
    {
        public List<int> UrunIdListesi { get; set; }
    }
}
