/*
 * Carries the filter values for a query whose rows come back in
 * DeletedSatisFaturaSelectByFilterResponse.
 */
using RALSAREL.Common.Objects.Filters;
using System;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    public class DeletedSatisFaturaSelectByFilterRequest : BaseBusinessRequest
    {
        /// <summary>
        /// StartDate and EndDate are not nullable, so an unset bound arrives as DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public int IslemTipi { get; set; }
        public int UserId { get; set; }
        public int UrunId { get; set; }
        public string GlobalTicaretNo { get; set; }
        public string SeriNo { get; set; }
    }
}
