/*
 * REST response describing one RxApp licence: its number, count, active flag, the window from
 * startDate to endDate and a ralsarelDemo flag.
 */
using System;
using RALSAREL.Common.Objects.BusinessMessages.BaseClasses;

namespace RALSAREL.Common.Objects.CommonObjects.RxApp.Response
{
    public class RxAppLicenceInfoResponse : RestBaseResponse
    {
        public string licenceNo { get; set; }
        public int licenceCount { get; set; }
        public bool active { get; set; }
        public DateTime startDate { get; set; }
        public DateTime endDate { get; set; }
        public bool ralsarelDemo { get; set; }
    }
}
