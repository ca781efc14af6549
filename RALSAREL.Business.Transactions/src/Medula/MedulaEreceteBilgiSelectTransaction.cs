/*
 * Fetches the stored e-prescription record for one e-prescription number through
 * fun_medula_erecete_bilgi_select. The first row of the first result table is mapped onto the
 * response.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Medula
{
    public class MedulaEreceteBilgiSelectTransaction : BaseBusinessTransaction
    {
        #region RequestTransactions

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            MedulaEreceteBilgiSelectRequest request = RequestMessage as MedulaEreceteBilgiSelectRequest;

            MedulaEreceteBilgiSelectResponse response = new MedulaEreceteBilgiSelectResponse();
            try
            {
                var executer = Data.DependencyController.Build.GetCommandExecuter();
                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_erecete_no", request.EReceteNo);

                var resultBag = executer.ExecuteSpReader("fun_medula_erecete_bilgi_select", parameterBag);
                // Without a result, neither ERecete nor IsTransactionSuccess is assigned here, so
                // the response keeps the values it was constructed with.
                if (resultBag.HasValue)
                {
                    // Only row 0 is mapped; any additional rows for the same number are ignored.
                    response.ERecete = resultBag.FirstTable.Rows[0].MapSingleObject<ralsarel_tbl_medula_erecete_bilgi>();
                    response.IsTransactionSuccess = true;

                }
            }
            catch (Exception e)
            {
                // The caught exception is not logged or returned; only the success flag is set.
                response.IsTransactionSuccess = false;
            }


            return response;
        }


        #endregion
    }
}
