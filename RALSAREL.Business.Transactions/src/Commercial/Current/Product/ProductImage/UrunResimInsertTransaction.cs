/*
 * Inserts a product image row built from the request's InsertItem through fun_urun_resim_insert
 * and returns the same object with its new key filled in. InsertParametersBuilder turns the
 * ralsarel_tbl_urun_resim object into the parameter list. The first column of the first returned
 * row is taken as the new resim_id and written onto that same instance, so the caller's object is
 * updated too.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Commercial.Current.Product.ProductImage
{
    public class UrunResimInsertTransaction : BaseBusinessTransaction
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
            ObjectInsertRequest request = RequestMessage as ObjectInsertRequest;
            ObjectInsertResponse response = new ObjectInsertResponse();
            ralsarel_tbl_urun_resim targetItem = request.InsertItem as ralsarel_tbl_urun_resim;

            RALSAREL.Data.DBExecuter.Interfaces.ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {

                ParameterBag parameters = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder.Build(targetItem);

                RALSAREL.Data.DBExecuter.DBBases.ResultBag result = executer.ExecuteSpReader("fun_urun_resim_insert", parameters);

                // Success is set before the id is read; if converting the returned value throws,
                // the catch sets it back to false.
                response.IsTransactionSuccess = true;


                response.InsertedItem = targetItem;
                // With no rows, the item is returned with its resim_id unchanged.
                if (result.HasValue)
                {
                    (response.InsertedItem as ralsarel_tbl_urun_resim).resim_id = System.Convert.ToInt32(result.FirstTable.Rows[0][0]);


                }

            }
            catch
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
