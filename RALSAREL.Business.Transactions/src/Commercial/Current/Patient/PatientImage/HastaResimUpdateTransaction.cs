/*
 * Updates a patient image row by turning the request's ralsarel_tbl_hasta_resim into procedure
 * parameters with UpdateParametersBuilder and running fun_hasta_resim_update. The same item is
 * then returned as UpdatedItem.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers.ParameterHelper;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Commercial.Current.Patient.PatientImage
{
    /// <summary>
    ///  Transaction Class for hasta resim update transaction
    /// </summary>
    public class HastaResimUpdateTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType => AuthenticationFunctionType.PatientInformation;
        public override AuthenticationOperationType OperationType => AuthenticationOperationType.Update;

        /// <summary>
        /// Method that returns result and executes the business transaction
        /// </summary>
        /// <param name="RequestMessage">Request message instance</param>
        /// <returns>Response message</returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectUpdateRequest tRequestMessage = RequestMessage as ObjectUpdateRequest;
            ObjectUpdateResponse tResponseMessage = new ObjectUpdateResponse();

            // Precondition: RequestMessage must be an ObjectUpdateRequest, because UpdateItem is
            // read outside the try block.
            ralsarel_tbl_hasta_resim tHastaResimItem = tRequestMessage.UpdateItem as ralsarel_tbl_hasta_resim;
            var tCommandExecuter = Build.GetCommandExecuter();
            try
            {
                var tSpParameters = UpdateParametersBuilder.Build(tHastaResimItem);

                var tSqlResultBag = tCommandExecuter.ExecuteSpReader("fun_hasta_resim_update", tSpParameters);
                // Success only means the procedure ran without throwing; the result bag is not
                // checked. UpdatedItem is the object that was sent, not a row read back from the
                // database.
                tResponseMessage.IsTransactionSuccess = true;
                tResponseMessage.UpdatedItem = tHastaResimItem;
            }
            catch
            {
                tResponseMessage.IsTransactionSuccess = false;
            }

            return tResponseMessage;
        }
    }
}
