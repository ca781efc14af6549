/*
 * Reports whether one invoice is closed by passing the request's FaturaId to
 * fun_fatura_kapandi_select and converting the first cell of the result to a boolean. An empty
 * result leaves IsTransactionSuccess not set to true and Kapandi at its default, while an
 * exception only records its message.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Ticari.Fatura {
    public class FaturaOdemeKapandiSelectTransaction : BaseBusinessTransaction {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null) {
            FaturaOdemeKapandiSelectRequest request = RequestMessage as FaturaOdemeKapandiSelectRequest;
            FaturaOdemeKapandiSelectResponse response = new FaturaOdemeKapandiSelectResponse();

            ICommandExecuter cmd = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try {

                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_fatura_id", request.FaturaId, false);
                ResultBag resultBag = cmd.ExecuteSpReader("fun_fatura_kapandi_select", parameterBag);

                if (resultBag.HasValue) {
                    response.IsTransactionSuccess = true;
                    // Only cell [0][0] is read and extra rows or columns are ignored; a value
                    // Convert.ToBoolean cannot convert throws into the catch.
                    response.Kapandi = Convert.ToBoolean(resultBag.FirstTable.Rows[0][0]);
                }
            }
            catch (Exception ex) {
                response.IsTransactionSuccess = false;
                response.ErrorMessageText = ex.Message;
            }
            return response;

        }

    }
}
