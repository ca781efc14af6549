/*
 * Reads every nem_isi_takip_nesne record through fun_nem_isi_takip_nesne_select_all, which takes
 * no parameters. The first result table is mapped to an array in SelectedAllItem. The request
 * message is not read at all.
 */
#region [Using library...]
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.Interfaces;
#endregion

namespace RALSAREL.Business.Transactions.IsiNem
{
    public class IsiNemTakipNesneSelectAllTransaction : BaseBusinessTransaction
    {
        #region [METHOD: ExecuteTransaction]
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            #region [Objects]


            ObjectSelectAllResponse response = new ObjectSelectAllResponse();

            Data.DBExecuter.Interfaces.ICommandExecuter executer = Data.DependencyController.Build.GetCommandExecuter();
            #endregion
            try
            {
                Data.DBExecuter.DBBases.ResultBag result = executer.ExecuteSpReader("fun_nem_isi_takip_nesne_select_all");

                if (result.HasValue == true)
                {
                    // When the result has no value, SelectedAllItem is not assigned but
                    // IsTransactionSuccess is still set to true, so callers must allow for it
                    // being unset.
                    response.SelectedAllItem = result.FirstTable.MapMultipleObjectToArray<ralsarel_tbl_nem_isi_takip_nesne>();
                }
                response.IsTransactionSuccess = true;
            }
            catch
            {
                // The bare catch turns any exception, including one from mapping the rows, into a
                // false flag.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
        #endregion
    }
}
