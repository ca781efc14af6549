/*
 * Request for a patient report's diagnoses, identified by patient id, SGK code and report number.
 */
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.MedulaObjects
{
    public class RaporTaniInfoRequest : BaseBusinessRequest
    {
        public int HastaId { get; set; }

        public string SgkKodu { get; set; }

        public string RaporuNo { get; set; }
    }
}
