/*
 * Prefix count and prefix map, set separately; the count is not derived from the map.
 */
using System.Collections.Generic;

namespace RALSAREL.Entegration.EFaturaEntegrasyon
{
    public class RALSARELPrefixListResponse
    {
        public int prefixCount { get; set; }
        public Dictionary<string, string> prefixes { get; set; }
    }
}
