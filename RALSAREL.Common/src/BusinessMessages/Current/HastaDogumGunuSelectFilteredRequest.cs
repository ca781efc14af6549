/*
 * Request message carrying a StartDate and EndDate pair, without data-contract attributes.
 */
using System;

namespace RALSAREL.Common.BusinessMessages.Current
{
    public class HastaDogumGunuSelectFilteredRequest : BaseBusinessRequest
    {
        public DateTime EndDate { get; set; }

        public DateTime StartDate { get; set; }
    }
}
