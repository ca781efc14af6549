/*
 * Sends the request's product id list and miad list to fun_min_miad_with_esdeger. The first result
 * table is mapped to ralsarel_tmp_urun_miad_with_esdeger rows and returned in UrunMiadList.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.DBBases;
using System.Linq;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
    public class UrunMiadSelectTransaction: BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {

            var request = RequestMessage as UrunMiadListRequest;
            var response = new UrunMiadListResponse();
            var _commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter("_urun_id_list", request.UrunIdList);
                parameters.AddNewParameter("_miad_list", request.MiadList);

                ResultBag result = _commandExecuter.ExecuteSpReader("fun_min_miad_with_esdeger", parameters);
                if (result.HasValue)
                {
                    // The mapped array is copied into a list. With no result, UrunMiadList stays
                    // as the new response set it, and success is still reported.
                    response.UrunMiadList = MappingHelper.MapMultipleObjectToArray<ralsarel_tmp_urun_miad_with_esdeger>(result.FirstTable).ToList();
                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
            }

            // Exceptions are swallowed, so the response comes back with no rows and with success
            // at its initial value.
            return response;
        }
    }
}
