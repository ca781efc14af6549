/*
 * Request carrying four strings that describe one logged transaction: its name, request header,
 * request text and response text.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Logs
{
    public class TransactionLogsInsertRequest : BaseBusinessRequest
    {
  
        [DataMember()]
        public string transaction_request_header { get; set; }
        [DataMember()]
        public string transaction_ismi { get; set; }
        [DataMember()]
        public string transaction_request { get; set; }
        [DataMember()]
        public string transaction_response { get; set; }
    }
}
