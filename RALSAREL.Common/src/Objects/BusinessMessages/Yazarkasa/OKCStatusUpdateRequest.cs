/*
 * Request message that carries an OKC id and an integer status code for a status update.
 */
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Yazarkasa
{
    public class OKCStatusUpdateRequest : BaseBusinessRequest
    {
        public int okc_id { get; set; }
        public int status { get; set; }
    }
}
