/*
 * REST response to RxAppRegisterRequest. It returns a key, licence type, setup and licence totals,
 * an rx tag, and a code and message for the outcome.
 */
using RALSAREL.Common.Objects.BusinessMessages.BaseClasses;

namespace RALSAREL.Common.Objects.CommonObjects.RxApp.Response
{
    public class RxAppRegisterResponse : RestBaseResponse
    {
        public string key { get; set; }
        public string licenceType { get; set; }
        public int totalSetupCount { get; set; }
        public int totalLicenceCount { get; set; }
        public string rxTag { get; set; }
        public string code { get; set; }
        public string message { get; set; }

    }
}
