/*
 * Response that returns a single string, TevziHtml, on top of the inherited response fields.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Provizyon
{
    [DataContract]
    public class FarmaInboxBildirimTevziReceteSelectByIslemNoResponse : BaseBusinessResponse
    {
        public string TevziHtml { get; set; }
    }
}
