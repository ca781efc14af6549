/*
 * Writes the erapor_no and erapor_tarihi of one recete, identified by its satis_fatura_id, through
 * fun_yesil_kirmizi_recete_update. Only these three fields of YesilKirmiziUpdatedRecete are sent.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Raporlar.ZorunluRecete;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.Reports.ZorunluRecete
{
    public class YesilKirmiziReceteUpdateTransaction: BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // Neither the request nor its YesilKirmiziUpdatedRecete is checked. A null in either
            // throws at the first parameter line, inside the try, and gives a failed response.
            YesilKirmiziReceteUpdateRequest request = RequestMessage as YesilKirmiziReceteUpdateRequest;
            ICommandExecuter _executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            YesilKirmiziReceteUpdateResponse res = new YesilKirmiziReceteUpdateResponse();

            try
            {
                ParameterBag prmBag = new ParameterBag();
                prmBag.AddNewParameter("_erapor_no", request.YesilKirmiziUpdatedRecete.erapor_no);
                prmBag.AddNewParameter("_erapor_tarihi", request.YesilKirmiziUpdatedRecete.erapor_tarihi);
                prmBag.AddNewParameter("_satis_fatura_id", request.YesilKirmiziUpdatedRecete.satis_fatura_id);

                // The reader's result is discarded, so success depends only on the call not
                // throwing.
                _executer.ExecuteSpReader("fun_yesil_kirmizi_recete_update", prmBag);
                res.IsTransactionSuccess = true;

            }
            catch (Exception ex)
            {
                // Database errors are reported only as a false flag.
                res.IsTransactionSuccess = false;
            }
            return res;
        }
    }
}
