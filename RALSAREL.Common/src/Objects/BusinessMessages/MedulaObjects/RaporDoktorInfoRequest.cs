/*
 * Request for a patient's report doctors, identified by patient id, SGK code and report number.
 */
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.MedulaObjects
{
    public class RaporDoktorInfoRequest : BaseBusinessRequest
    {
        public int HastaId { get; set; }

        public string SgkKodu { get; set; }

        public string RaporuNo { get; set; }
    }
}
