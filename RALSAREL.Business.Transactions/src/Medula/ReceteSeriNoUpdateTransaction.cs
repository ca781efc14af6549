/*
 * Sends a prescription number and its new serial number to the fun_recete_serino_update database
 * function, and reports the outcome only through IsTransactionSuccess on a generic update
 * response. A request of another type becomes null through the "as" cast, and the resulting
 * exception is caught and reported as a failure.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Medula
{
    /// <summary>
    /// Writes a new serial number onto a prescription.
    /// </summary>
    public class ReceteSeriNoUpdateTransaction : BaseBusinessTransaction
    {
        #region Properties

        /// <summary>
        /// These strings are the parameter names the database function receives, so changing them
        /// changes the call itself.
        /// </summary>
        private const string CS_PARAMETER_RECETE_NO = "_recete_no";
        private const string CS_PARAMETER_RECETE_SERI_NO = "_seri_no";

        #endregion

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ReceteSeriNoRequest request = RequestMessage as ReceteSeriNoRequest;
            ObjectUpdateResponse response = new ObjectUpdateResponse();

            try
            {
                // The executer is built inside the try, so a failure to create it is also reported
                // as a failed transaction.
                Data.DBExecuter.Interfaces.ICommandExecuter commandExecuter = Data.DependencyController.Build.GetCommandExecuter(true);
                ParameterBag _parameterBag = new ParameterBag();

                _parameterBag.AddNewParameter(CS_PARAMETER_RECETE_NO, request.ReceteNo, false);
                _parameterBag.AddNewParameter(CS_PARAMETER_RECETE_SERI_NO, request.SeriNo, false);


                // The result is never read, so success here only means the call did not throw, not
                // that any row changed.
                Data.DBExecuter.DBBases.ResultBag dboResponse = commandExecuter.ExecuteSpReader("fun_recete_serino_update", _parameterBag);

                response.IsTransactionSuccess = true;
            }
            catch
            {
                // Any exception type ends here without detail, so callers only learn that the
                // update failed, not why.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
