/*
 * Reads every row of fun_personel_calisma_saati_select into an array of
 * ralsarel_tbl_personel_calisma_saati, returned in SelectedAllItem. No parameters are sent.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using System;

namespace RALSAREL.Business.Transactions.Users
{
    public class PersonelCalismaSaatiSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();
            var executer = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var result = executer.ExecuteSpReader("fun_personel_calisma_saati_select");
                // Success is set before the mapping. If the mapping throws, the catch sets it back
                // to false. With no rows, SelectedAllItem is left unassigned but success stays
                // true.
                response.IsTransactionSuccess = true;
                if (result.HasValue)
                {
                    response.SelectedAllItem = result.FirstTable.MapMultipleObjectToArray<ralsarel_tbl_personel_calisma_saati>();
                }
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
