/*
 * Same two int members as UrunIdListSelectByMinimumMiadRequest, SiralamaTuru and Limit, both 0
 * unless set.
 */
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Common.Product
{
    public class UrunIdListSelectByUrunGrupRequest : BaseBusinessRequest
    {
        public int SiralamaTuru { get; set; }
        public int Limit { get; set; }
    }
}
