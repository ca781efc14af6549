/*
 * Overrides ExecuteTransaction with a body that only returns null, so no database call is made and
 * a caller gets no response object or IsTransactionSuccess flag to check.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Takas
{
    public class TakasSelectMutabikTransaction : BaseBusinessTransaction
    {
        private const string CS_SELECT_PARAMETER = "_id";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {

            return null;
        }
    }
}
