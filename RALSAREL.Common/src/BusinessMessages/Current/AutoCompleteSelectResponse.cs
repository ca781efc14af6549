/*
 * Response message returning a list of CariItem results; it declares no data-contract attributes.
 */
using RALSAREL.Common.Objects.Product;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Current
{
    public class AutoCompleteSelectResponse : BaseBusinessResponse
    {
        public List<CariItem> ResultList { get; set; }
    }
}
