/*
 * Fetches the lines of several invoices in one call to fun_fatura_kalem_get_by_fatura_id_list,
 * passing the whole id list as _fatura_id. It maps the first result table to a list of line views.
 * FaturaAlimSelectByFilterTransaction uses it to get the lines for all filtered invoices at once.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Linq;

namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
    public class FaturaKalemSelectByFaturaIdList : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var requestMessageTemp = RequestMessage as FaturaKalemGetByFaturaIdListRequest;
            var responseMessageTemp = new FaturaKalemGetByFaturaIdListResponse();
            ICommandExecuter cmndExec = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                var paramBag = new ParameterBag();
                paramBag.AddNewParameter("_fatura_id", requestMessageTemp.IDList, false);
                var resultBag = cmndExec.ExecuteSpReader("fun_fatura_kalem_get_by_fatura_id_list", paramBag);
                // Success is set as soon as the call returns, even when no rows come back; in that
                // case FaturaKalemler is not assigned here.
                responseMessageTemp.IsTransactionSuccess = true;
                if (resultBag.HasValue)
                {
                    responseMessageTemp.FaturaKalemler = MappingHelper.MapMultipleObjectToArray<ralsarel_view_faturakalemler>(resultBag.FirstTable).ToList();
                }
                responseMessageTemp.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {

                // The exception is not logged; only the flag reports the failure.
                responseMessageTemp.IsTransactionSuccess = false;
            }

            return responseMessageTemp;
        }
    }
}
