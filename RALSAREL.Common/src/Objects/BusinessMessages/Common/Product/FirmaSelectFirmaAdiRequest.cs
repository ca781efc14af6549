/*
 * Request carrying a single FirmaAdi string as its only criterion.
 */
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Common.Product
{
    public class FirmaSelectFirmaAdiRequest : BaseBusinessRequest
    {
        public string FirmaAdi { get; set; }
    }
}
