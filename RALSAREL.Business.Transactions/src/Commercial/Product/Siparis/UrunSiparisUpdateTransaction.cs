/*
 * Updates one ralsarel_tbl_urun_siparis record by building parameters with UpdateParametersBuilder
 * and calling fun_urun_siparis_update. It overrides neither FunctionType nor OperationType, unlike
 * the other write transactions in this group.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;

using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using DataBaseTypes = RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Business.Transactions.Commercial.Product.Siparis
{
    public class UrunSiparisUpdateTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {


            ObjectUpdateRequest RequestMetod = RequestMessage as ObjectUpdateRequest;
            ObjectUpdateResponse Response = new ObjectUpdateResponse();
            // This cast runs before the try, so a request that is not an ObjectUpdateRequest
            // throws to the caller instead of giving a failed response.
            DataBaseTypes.ralsarel_tbl_urun_siparis UpdateItem = RequestMetod.UpdateItem as DataBaseTypes.ralsarel_tbl_urun_siparis;
            ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {

                ParameterBag parametreler = RALSAREL.Common.Helpers.ParameterHelper.UpdateParametersBuilder.Build<global::RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_urun_siparis>(UpdateItem);
                ResultBag resultbag = executer.ExecuteSpReader("fun_urun_siparis_update", parametreler);
                // UpdatedItem is the caller's own object, assigned only after the call returns. If
                // building or executing throws, it stays unset and success is false.
                Response.UpdatedItem = UpdateItem;


                Response.IsTransactionSuccess = true;

            }
            catch
            {
                Response.IsTransactionSuccess = false;
            }
            return Response;
        }
    }
}
