/*
 * Gets a single sales invoice id from fun_satis_fatura_select_last_id and returns it in
 * response.Id. The call is filtered by the calling user's id, a filter value, and the receteli and
 * medulali flags from the request.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.DBBases;
namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
    public class SatisFaturaSelectLastIdTransacion: BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {

            var request = RequestMessage as SatisFaturaSelectLastIdRequest;
            var response = new SatisFaturaSelectLastIdResponse();
            // The executer is obtained outside the try, so a failure there reaches the caller. A
            // null request or header inside the try is caught instead and turns into a failed
            // response.
            var _commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter("user_id", request.Header.User.UserId);
                parameters.AddNewParameter("filtre", request.Filtre);
                parameters.AddNewParameter("receteli", request.Receteli);
                parameters.AddNewParameter("medulali", request.Medulali);
                ResultBag result = _commandExecuter.ExecuteSpReader("fun_satis_fatura_select_last_id", parameters);
                if (result.HasValue)
                {
                    int newID;
                    // Only the first column of the first row is read. A value that does not parse
                    // as an integer, such as a database null, leaves Id at 0 while success is
                    // still reported.
                    int.TryParse(result.FirstTable.Rows[0][0].ToString(),out newID);
                    response.Id = newID;
                }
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
