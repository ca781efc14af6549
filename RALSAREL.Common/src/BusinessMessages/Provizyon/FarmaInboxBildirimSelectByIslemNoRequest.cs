/*
 * Request message that adds a single ReceteNo string to BaseBusinessRequest.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Provizyon
{
    [DataContract]
    public class FarmaInboxBildirimSelectByIslemNoRequest : BaseBusinessRequest
    {
        public string ReceteNo { get; set; }
    }
}
