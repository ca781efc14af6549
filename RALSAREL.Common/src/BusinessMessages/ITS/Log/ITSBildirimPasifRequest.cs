/*
 * Request carrying lists of barcodes and serial numbers, with no data-contract attributes.
 */
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.ITS.Log
{
    public class ITSBildirimPasifRequest :BaseBusinessRequest
    {
        public List<string> barkodList { get; set; }
        public List<string> seriNoList { get; set; }
    }
}
