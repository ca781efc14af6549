/*
 * Request carrying separate lists of transaction names, integer times and integer counts; nothing
 * here ties their lengths together.
 */
using System.Collections.Generic; 

namespace RALSAREL.Common.BusinessMessages.Logs
{
    public class TransactionTimesUpdateRequest : BaseBusinessRequest
    {
        public List<string> TransactionNames { get; set; }

        public List<int> TransactionTimes { get; set; }

        public List<int> TransactionCounts { get; set; }
    }
}
