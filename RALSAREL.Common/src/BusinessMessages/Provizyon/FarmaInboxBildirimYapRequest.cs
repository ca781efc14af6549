/*
 * Request with three values: the ReceteNumarasi and TCKN strings, and an integer TevziTipi that
 * defaults to 0 when not set.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Provizyon
{
    [DataContract]
    public class FarmaInboxBildirimYapRequest : BaseBusinessRequest
    {
        public string ReceteNumarasi { get; set; }
        public int TevziTipi { get; set; }
        public string TCKN { get; set; }
    }
}
