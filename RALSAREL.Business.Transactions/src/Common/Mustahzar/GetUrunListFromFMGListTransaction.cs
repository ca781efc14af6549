/*
 * Takes a list of FMG codes, calls a database function with them and maps the rows to
 * ralsarel_tbl_mustahzar_fmg. Only the olcu field of each row is returned, as UrunOlcuList.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages.Mustahzar;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.Common.Mustahzar
{
    public class GetUrunListFromFMGListTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            // There is no null check after the cast. If the request is not a
            // GetUrunListFromFMGListRequest, reading FMGKodList throws and the catch reports
            // failure.
            GetUrunListFromFMGListRequest request = RequestMessage as GetUrunListFromFMGListRequest;
            GetUrunListFromFMGListResponse response = new GetUrunListFromFMGListResponse();
            var executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag bag = new ParameterBag();
                // The whole code list is sent as one parameter, so one call covers every code.
                bag.AddNewParameter("_fmg_duzey_list", request.FMGKodList);
                var result = executer.ExecuteSpReader("fun_urun_olcu_list_with_fmg", bag);
                // Success is set as soon as the call returns, so an empty result still succeeds
                // with UrunOlcuList unset.
                response.IsTransactionSuccess = true;
                if (result.HasValue)
                {
                    List<ralsarel_tbl_mustahzar_fmg> list = MappingHelper.MapMultipleObject<ralsarel_tbl_mustahzar_fmg>(result.FirstTable);
                    // Select keeps the mapper's row order and drops every field except olcu.
                    response.UrunOlcuList = list.Select(ex => ex.olcu).ToList();
                    response.IsTransactionSuccess = true;
                }



            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;

            }
            return response;
        }
    }
}
