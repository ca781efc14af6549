/*
 * Request with one integer urunId and an optional start and end date, both nullable.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System;

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class GetProductActionsRequest : BaseBusinessRequest
    {
        public int urunId { get; set; }
        public DateTime? BaslangicTarih { get; set; }
        public DateTime? BitisTarih { get; set; }

    }
}
