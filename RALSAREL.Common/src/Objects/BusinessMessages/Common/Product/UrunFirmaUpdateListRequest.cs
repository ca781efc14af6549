/*
 * Request pairing UrunIdList with a single FirmaId and FirmaAdi; FirmaId is 0 when not set.
 */
using System.Collections.Generic;
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Common.Product
{
    public class UrunFirmaUpdateListRequest : BaseBusinessRequest
    {
        public List<int> UrunIdList { get; set; }

        public int FirmaId { get; set; }

        public string FirmaAdi { get; set; }
    }
}
