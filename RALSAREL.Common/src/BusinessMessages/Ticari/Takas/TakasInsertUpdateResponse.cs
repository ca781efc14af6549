/*
 * Response returning a list of int Takas ids in TakasIdList.
 */
using RALSAREL.Common.BusinessMessages;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Ticari.Takas
{
    public class TakasInsertUpdateResponse : BaseBusinessResponse
    {
        public List<int> TakasIdList { get; set; }
    }
}
