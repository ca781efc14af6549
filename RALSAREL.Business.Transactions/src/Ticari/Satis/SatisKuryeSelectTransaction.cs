/*
 * Lists the courier records of one sale. The id from an ObjectSelectByIdRequest goes to a database
 * function as _satis_id, and every returned row is mapped into an array on an
 * ObjectSelectAllResponse.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class SatisKuryeSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest request = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();
            var _iExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {

                var paramBag = new ParameterBag();
                // request.id is passed as the sale's id, so it selects all couriers of that sale
                // rather than a single courier record.
                paramBag.AddNewParameter("_satis_id", request.id);

                var result = _iExecuter.ExecuteSpReader("fun_satis_kurye_select", paramBag);
                if (result.HasValue)
                {
                    // Without a result set, SelectedAllItem is left unset while success is still
                    // reported.
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_satis_kurye>(result.FirstTable);
                }
                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                // Errors are swallowed with no logging. Only IsTransactionSuccess shows them.
                response.IsTransactionSuccess = false;
            }

            return response;
        }

    }
}
