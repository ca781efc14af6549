/*
 * Reads the issued-invoice records for one transaction id and transaction type through a single
 * stored-function call. The mapped rows go into SelectedByIdItem; when the result has no value
 * that property stays unset but success is still reported. Only an exception, such as one from a
 * null request, marks failure.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;
using RALSAREL.Common.Objects.BusinessMessages.Ticari.Fatura;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class SatisFaturaKesilenFaturaSelectByFaturaIdListTransactions : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as SatisFaturaKesilenFaturaSelectByFaturaIdRequest;
            var response = new ObjectSelectByIdResponse();
            ICommandExecuter manager = Build.GetCommandExecuter();
            try
            {
                ParameterBag hBag = new ParameterBag();
                hBag.AddNewParameter("_islem_id", request.FaturaId);
                // Both id and type are passed, so the same id can select different records
                // depending on IslemTipi.
                hBag.AddNewParameter("_islem_tipi", request.IslemTipi);
                var data = manager.ExecuteSpReader("fun_kesilen_fatura_select_by_islem_id", hBag);
                if (data.HasValue)
                {
                    // MapMultipleObject maps the whole first table, so SelectedByIdItem holds a
                    // collection even though the property name suggests one item.
                    response.SelectedByIdItem = MappingHelper.MapMultipleObject<ralsarel_tbl_kesilen_fatura>(data.FirstTable);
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
