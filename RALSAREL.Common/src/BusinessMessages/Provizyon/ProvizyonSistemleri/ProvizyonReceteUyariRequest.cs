/*
 * Request carrying a list of strings in ReceteNumarasi; the class has no data-contract attributes.
 */
using RALSAREL.Common.Objects.Provizyon;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Provizyon.ProvizyonSistemleri
{
    public class ProvizyonReceteUyariRequest : BaseBusinessRequest
    {
        public List<string> ReceteNumarasi { get; set; }

    }
}
