/*
 * Saves one e-invoice product match by passing the request's match fields and its barcode to the
 * database function fun_efatura_urun_es_insert. Any exception, whether from building the
 * parameters or from the call itself, is caught and reported only as IsTransactionSuccess false,
 * so callers get no error detail.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.EFatura;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Ticari.EFatura
{
    public class AddNewEFaturaProductMatchTransaction: BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // If the request is of a different type, the as-cast yields null, the member access
            // below throws, and the catch turns that into a failed response.
            EFaturaProductMatchRequest request = RequestMessage as EFaturaProductMatchRequest;
            EFaturaProductMatchResponse response = new EFaturaProductMatchResponse();

            try
            {
                var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter("_ozel_kod", request.Eslestirme.ozel_kod);
                parameters.AddNewParameter("_efatura_sistem", request.Eslestirme.efatura_sistem);
                parameters.AddNewParameter("_urun_id", request.Eslestirme.urun_id);
                parameters.AddNewParameter("_urun_barkod", request.Barkod);
                commandExecuter.ExecuteSpReader("fun_efatura_urun_es_insert", parameters);
                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
