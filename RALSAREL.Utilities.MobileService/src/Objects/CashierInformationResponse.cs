/*
 * Extends ServiceResponse with a settable list of CashierInformation entries, null until assigned.
 */
using System.Collections.Generic;

namespace RALSAREL.Utilities.MobileService.Objects
{
    public class CashierInformationResponse : ServiceResponse
    {

        public List<CashierInformation> CashierInformation { get; set; }

    }
}
