/*
 * Request for a bonus analysis: an option type, lists of product and user ids, date ranges as
 * pairs of dates, and a maximum discount.
 */
using System;
using System.Collections.Generic;

namespace RALSAREL.Common.Objects.BusinessMessages.Prim
{
    public class PrimAnalizRequest : RALSAREL.Common.BusinessMessages.BaseBusinessRequest
    {
        public int SecenekTipi { get; set; }
        public List<int> UrunIdList { get; set; }
        public List<KeyValuePair<DateTime, DateTime>> DateRanges { get; set; }
        public List<int> UserIdList { get; set; }
        public decimal MaxIskonto { get; set; }
    }
}
