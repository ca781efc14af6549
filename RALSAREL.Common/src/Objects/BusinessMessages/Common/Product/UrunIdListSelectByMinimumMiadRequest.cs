/*
 * Request with two ints, SiralamaTuru and Limit, each 0 unless set.
 */
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Common.Product
{
    public class UrunIdListSelectByMinimumMiadRequest : BaseBusinessRequest
    {
        public int SiralamaTuru { get; set; }
        public int Limit { get; set; }
    }
}
