/*
 * Loads the QR code rows recorded for one prescription number by calling the database function
 * fun_majistral_kk_select and mapping its first table into ralsarel_tbl_qr_kod objects. The rows
 * come back as SelectedAllItem on a generic ObjectSelectAllResponse. Errors from building the
 * executer, reading the request or mapping are caught and reported only through
 * IsTransactionSuccess.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Medula
{
    public class MajistralQrSelectTransaction : BaseBusinessTransaction
    {
        #region Properties

        private const string ReceteNo = "_recete_no";
      
        #endregion

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            MajistralQrSelectRequest request = RequestMessage as MajistralQrSelectRequest;

            ObjectSelectAllResponse response = new ObjectSelectAllResponse();

            try
            {
                Data.DBExecuter.Interfaces.ICommandExecuter commandExecuter = Data.DependencyController.Build.GetCommandExecuter(true);
                ParameterBag _parameterBag = new ParameterBag();

                // Binds the prescription number to the function parameter named by ReceteNo; a
                // request of another type casts to null and throws here, which reaches the catch.
                _parameterBag.AddNewParameter(ReceteNo, request.ReceteNo, false);
               
                Data.DBExecuter.DBBases.ResultBag dboResponse = commandExecuter.ExecuteSpReader("fun_majistral_kk_select", _parameterBag);

                if (dboResponse.HasValue)
                {
                   // Each row of the first table becomes one ralsarel_tbl_qr_kod; without a result
                   // SelectedAllItem is not set.
                   response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_qr_kod>(dboResponse.FirstTable);

                   
                }


                response.IsTransactionSuccess = true;
            }

            catch
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
