/*
 * Updates one pharmacy account. The request's ralsarel_tbl_cari_eczane is turned into parameters
 * by UpdateParametersBuilder and sent to fun_cari_eczane_update, and that same object is returned
 * as UpdatedItem. Nothing is read from the procedure's result.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBHelpers;


namespace RALSAREL.Business.Transactions.Commercial.Current.Pharmacy
{

    public class PharmacyCurrentUpdateTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Reports CompanyDefinitions with Update, the same pair the pharmacy contact insert uses.
        /// </summary>
        public override AuthenticationFunctionType FunctionType { get { return AuthenticationFunctionType.CompanyDefinitions; } }
        public override AuthenticationOperationType OperationType { get { return AuthenticationOperationType.Update; } }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectUpdateRequest request = RequestMessage as ObjectUpdateRequest;
            ObjectUpdateResponse response = new ObjectUpdateResponse();

            ralsarel_tbl_cari_eczane updateItem = request.UpdateItem as ralsarel_tbl_cari_eczane;


            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag parameterbag = RALSAREL.Common.Helpers.ParameterHelper.UpdateParametersBuilder.Build(updateItem);

                commandExecuter.ExecuteSpReader("fun_cari_eczane_update", parameterbag);

                // A true flag shows only that the call returned without an exception, not that a
                // row changed. UpdatedItem is the caller's own object, not a copy read back from
                // the database.
                response.IsTransactionSuccess = true;
                response.UpdatedItem = updateItem;


            }
            catch
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
