/*
 * Calls fun_eczane_kvkk_onay_update with a single _deger parameter that is always true. The
 * request argument is never read.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Settings
{
    public class KvkkOnayUpdateTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            ObjectSelectByIdResponse response = new ObjectSelectByIdResponse();
            ICommandExecuter cmdExecuter = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag sqlParameters = new ParameterBag();
                sqlParameters.AddNewParameter("_deger", true);
                // The reader result is not inspected. Success only means the function ran without
                // an exception, and the response's selected item stays unset.
                var respBlg = cmdExecuter.ExecuteSpReader("fun_eczane_kvkk_onay_update", sqlParameters);
                
                response.IsTransactionSuccess = true;               
            }
            catch
            {
                // Exceptions are discarded, and only the flag reports the failure.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
