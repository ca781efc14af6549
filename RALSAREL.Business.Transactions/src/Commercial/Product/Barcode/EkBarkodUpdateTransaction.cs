/*
 * Updates one ralsarel_tbl_ek_barkod row by turning the item's fields into parameters with
 * UpdateParametersBuilder and calling fun_ek_barkod_update. The response echoes the same item
 * object back as UpdatedItem; nothing is re-read from the database.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;

using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.Interfaces;
using DataBaseTypes = RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Business.Transactions.Commercial.Product.Barcode
{
    public class EkBarkodUpdateTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.StokIslemleri;
            }
        }
        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.Update;
            }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {

            ObjectUpdateRequest RequestMetod = RequestMessage as ObjectUpdateRequest;
            ObjectUpdateResponse Response = new ObjectUpdateResponse();
            // If UpdateItem is not a ralsarel_tbl_ek_barkod, the as cast yields null and that null
            // goes to the builder. Whatever the builder does with it happens inside the try, so an
            // exception there becomes a failed response.
            DataBaseTypes.ralsarel_tbl_ek_barkod UpdateItem = RequestMetod.UpdateItem as DataBaseTypes.ralsarel_tbl_ek_barkod;
            ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {

               Data.DBExecuter.DBHelpers.ParameterBag parametreler = RALSAREL.Common.Helpers.ParameterHelper.UpdateParametersBuilder.Build<global::RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_ek_barkod>(UpdateItem);
               Data.DBExecuter.DBBases.ResultBag resultbag = executer.ExecuteSpReader("fun_ek_barkod_update", parametreler);


               // Success means only that the call did not throw; the result bag is not examined.
               // UpdatedItem is set only on this path.
               Response.IsTransactionSuccess = true;
               Response.UpdatedItem = UpdateItem;

            }
            catch
            {
                Response.IsTransactionSuccess = false;
            }
            return Response;
        }
    }
}
