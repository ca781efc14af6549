/*
 * Request bounding a date range with two non-nullable DateTime values, each DateTime.MinValue when
 * not set.
 */
using System;
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Common.Product
{
    public class GetZararinaSatisUrunByDateRequest : BaseBusinessRequest
    {
        public DateTime baslangicTarihi { get; set; }

        public DateTime bitisTarihi { get; set; }
    }
}
