/*
 * Sends a sale id and a prescription number as _satis_id and _islem_no to
 * fun_satis_recete_islem_no_update, and reports success whenever that call returns without
 * throwing.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    /// <summary>
    /// Sets the prescription transaction number of a sale through a non-query call. The affected
    /// row count is not checked.
    /// </summary>
    public class SatisReceteNoUpdateTransaction: BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A request of another type leaves iRequest null; reading satisId then throws inside
            // the try and returns failure.
            SatisReceteNoDuzenleRequest iRequest = RequestMessage as SatisReceteNoDuzenleRequest;
            SatisReceteNoDuzenleResponse iResponse = new SatisReceteNoDuzenleResponse();
            var iExecuter = Build.GetCommandExecuter(true);
            try
            {
                ParameterBag iParameterBag = new ParameterBag();
                iParameterBag.AddNewParameter("_satis_id", iRequest.satisId);
                iParameterBag.AddNewParameter("_islem_no", iRequest.receteNo);
                // A sale id that matches no row is not detected here, and control still reaches
                // the success line.
                iExecuter.ExecuteSpNonReader("fun_satis_recete_islem_no_update", iParameterBag);
                iResponse.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                // The exception is swallowed without logging or error text.
                iResponse.IsTransactionSuccess = false;
            }
            return iResponse;
        }
    }
}
