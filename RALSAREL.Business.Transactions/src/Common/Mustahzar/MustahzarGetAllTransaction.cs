/*
 * Reads every row from fun_mustahzar_temel_selectall and returns them as an array of
 * ralsarel_tbl_mustahzar_temel in an ObjectSelectAllResponse.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Common.Mustahzar
{
    public class MustahzarGetAllTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();
            var Executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                var result = Executer.ExecuteSpReader("fun_mustahzar_temel_selectall");

                // Success is set before mapping, so a mapping exception still ends as false
                // through the catch. An empty result stays successful, with SelectedAllItem unset.
                response.IsTransactionSuccess = true;

                if (result.HasValue)
                {
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_mustahzar_temel>(result.FirstTable);
                }
            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
