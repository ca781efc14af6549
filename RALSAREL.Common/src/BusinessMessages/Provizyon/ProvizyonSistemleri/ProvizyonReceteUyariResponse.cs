/*
 * Response returning ProvizyonUyari items in Uyari; no data-contract attributes are applied here.
 */
using RALSAREL.Common.Objects.Provizyon;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Provizyon.ProvizyonSistemleri
{
    public class ProvizyonReceteUyariResponse : BaseBusinessResponse
    {
        public List<ProvizyonUyari> Uyari { get; set; }
    }
}
