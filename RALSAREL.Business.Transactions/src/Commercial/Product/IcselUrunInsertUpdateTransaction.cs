/*
 * Inserts or updates one icsel barcode row of a product by passing all its fields to
 * fun_icsel_urun_insert_update. The parameters come from the shared insert builder, and the
 * response carries only a success flag; the item itself is not returned.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.Commercial.Product
{
    public class IcselUrunInsertUpdateTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.MustahzarTemelBilgiler; }
        }
        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.Write; }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectInsertRequest Request = RequestMessage as ObjectInsertRequest;
            ObjectInsertResponse response = new ObjectInsertResponse();

            var _item = Request.InsertItem as ralsarel_tbl_icsel_barkod;
            ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                var @params = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder.Build(_item);
                var result = executer.ExecuteSpReader("fun_icsel_urun_insert_update", @params);

                // Success is set only when the reader returns a value. Otherwise no exception
                // occurs and the flag keeps whatever the new response started with.
                if (result.HasValue)
                {
                    response.IsTransactionSuccess = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception ends here, including one from building the parameters, and ex is
                // not passed on.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
