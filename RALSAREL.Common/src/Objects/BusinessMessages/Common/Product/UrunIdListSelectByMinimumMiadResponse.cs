/*
 * Response listing UrunYakinMiad entries from the BusinessMessages.Common.Product namespace; null
 * until assigned.
 */
using System.Collections.Generic;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;

namespace RALSAREL.Common.Objects.BusinessMessages.Common.Product
{
    public class UrunIdListSelectByMinimumMiadResponse : BaseBusinessResponse
    {
        public List<UrunYakinMiad> UrunIdYakinMiadList { get; set; }
    }
}
