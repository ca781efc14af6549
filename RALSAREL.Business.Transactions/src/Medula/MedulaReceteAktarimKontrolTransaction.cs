/*
 * Asks the database, through fun_medula_recete_aktarim_kontrol, a yes/no question about one
 * prescription number and returns the answer in response.Result.
 */
using RALSAREL.Common.Helpers;
using RALSAREL.Data.DependencyController;
using System;

namespace RALSAREL.Business.Transactions.Medula
{
    public class MedulaReceteAktarimKontrolTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            RALSAREL.Common.BusinessMessages.MedulaObjects.MedulaReceteAktarimKontrolRequest request = RequestMessage as RALSAREL.Common.BusinessMessages.MedulaObjects.MedulaReceteAktarimKontrolRequest;
            RALSAREL.Common.BusinessMessages.MedulaObjects.MedulaReceteAktarimKontrolResponse response = new RALSAREL.Common.BusinessMessages.MedulaObjects.MedulaReceteAktarimKontrolResponse();
            try
            {
                var db = Data.DependencyController.Build.GetCommandExecuter(true);
                Data.DBExecuter.DBHelpers.ParameterBag parameterBag = new Data.DBExecuter.DBHelpers.ParameterBag();
                parameterBag.AddNewParameter("_recete_no", request.ReceteNo, false);
                var result = db.ExecuteSpReader("fun_medula_recete_aktarim_kontrol", parameterBag);
                // With no result, Result keeps its default value and the call is still marked
                // successful.
                if (result.HasValue)
                {
                    // The first column of the first row goes through Convert.ToBoolean: a bool
                    // value is used as is, a number is true when non-zero (0 gives false, 1 gives
                    // true), and text must read "True" or "False"; any other text throws and lands
                    // in the catch.
                    response.Result = Convert.ToBoolean(result.FirstTable.Rows[0].ItemArray[0]);
                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // Any failure, including a null request, sets the flag false without logging the
                // exception.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
