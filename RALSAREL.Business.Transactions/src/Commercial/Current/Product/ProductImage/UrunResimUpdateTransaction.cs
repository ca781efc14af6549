/*
 * Updates a product image row from the request's UpdateItem by passing the parameters built by
 * UpdateParametersBuilder to fun_urun_resim_update. The database result is not read, and the
 * response returns the same object that was sent, so values the function might set are not
 * reflected back. Success depends only on no exception being thrown.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;

namespace RALSAREL.Business.Transactions.Commercial.Current.Product.ProductImage
{
    public class UrunResimUpdateTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.Objects.Enums.AuthenticationFunctionType FunctionType
        {
            get
            {
                return RALSAREL.Common.Objects.Enums.AuthenticationFunctionType.Product;
            }
        }

        public override RALSAREL.Common.Objects.Enums.AuthenticationOperationType OperationType
        {
            get
            {
                return RALSAREL.Common.Objects.Enums.AuthenticationOperationType.Update;
            }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectUpdateRequest request = RequestMessage as ObjectUpdateRequest;
            ObjectUpdateResponse response = new ObjectUpdateResponse();
            ralsarel_tbl_urun_resim targetItem = request.UpdateItem as ralsarel_tbl_urun_resim;

            RALSAREL.Data.DBExecuter.Interfaces.ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {

                RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag parameters = RALSAREL.Common.Helpers.ParameterHelper.UpdateParametersBuilder.Build(targetItem);

                RALSAREL.Data.DBExecuter.DBBases.ResultBag result = executer.ExecuteSpReader("fun_urun_resim_update", parameters);

                response.IsTransactionSuccess = true;

                // This is the same reference as request.UpdateItem, not a copy.
                response.UpdatedItem = targetItem;

            }
            catch
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
