/*
 * Request giving a start date and an end date for filtering log rows, with no data-contract
 * attributes.
 */
using System;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.ITS.Log
{
    public class ITSStokAffiLogSelectFilteredRequest : BaseBusinessRequest
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}
