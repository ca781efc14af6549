/*
 * Closes the balance of several invoices in one call by collecting the fatura_id of each
 * FaturaList entry, in list order, and passing the whole list as one parameter to
 * fun_fatura_borc_kapat.
 */
using System;
using System.Collections.Generic;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data;

namespace RALSAREL.Business.Transactions.Ticari.Fatura {
    public class FaturaOdemeKapatTransaction : BaseBusinessTransaction {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null) {
            FaturaKapatmaRequest request = RequestMessage as FaturaKapatmaRequest;
            FaturaKapatmaResponse response = new FaturaKapatmaResponse();

            var cmd = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try {
                ParameterBag parameterBag = new ParameterBag();
                List<int> faturaIds = new List<int>();
                for (int i = 0; i < request.FaturaList.Count; i++) {
                    faturaIds.Add(request.FaturaList[i].fatura_id);
                }
                parameterBag.AddNewParameter("_fatura_id_list", faturaIds, false);
                cmd.ExecuteSpNonReader("fun_fatura_borc_kapat", parameterBag);
                // Success means only that the stored function ran without throwing; no count or
                // result is checked, so an empty FaturaList reports success whenever the function
                // accepts an empty list.
                response.IsTransactionSuccess = true;

            }
            catch (Exception ex) {
                response.IsTransactionSuccess = false;
                // A null request or FaturaList also ends here, as its exception message.
                response.ErrorMessageText = ex.Message;
            }
            return response;
        }

    }
}
