/*
 * Response returning the integer id produced by a log insert.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Logs
{
    public class TransactionLogsInsertResponse : BaseBusinessResponse
    {
        [DataMember()]
        public int insert_id { get; set; }
    }
}
