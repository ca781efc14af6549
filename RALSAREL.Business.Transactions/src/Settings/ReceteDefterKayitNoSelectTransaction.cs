/*
 * Fetches the current sequence value from fun_sira_mevcut_getir and returns it as an int in
 * SelectedByIdItem. The request is not read.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.StaticData;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Settings
{
    public class ReceteDefterKayitNoSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdResponse result = new ObjectSelectByIdResponse();
            ICommandExecuter cmdExecuter = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag sqlParameters=new ParameterBag();
                // The parameter bag is empty, so the function runs without arguments.
                var respBlg = cmdExecuter.ExecuteSpReader("fun_sira_mevcut_getir", sqlParameters);
                if (respBlg.HasValue)
                {
                    int mevcut = 0;
                    // Reads the first column of the first row as text. Text that does not parse,
                    // such as the empty text of a database null, leaves mevcut at 0. So 0 means
                    // either a real zero or an unreadable value.
                    int.TryParse(respBlg.FirstTable.Rows[0][0].ToString(), out mevcut);
                    result.SelectedByIdItem = mevcut;
                }
                // Success is reported even when no value came back, in which case SelectedByIdItem
                // is left unset.
                result.IsTransactionSuccess = true;
            }
            catch
            {
                result.IsTransactionSuccess = false;
            }
            return result;
        }

      
    }
}
