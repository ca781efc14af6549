/*
 * Lists takas view rows that match a filter. The takas type, eczane id, mutabik flag and a
 * start/end date pair go to fun_takas_view_selectbyfilter. The first result table is mapped to
 * ralsarel_view_takas objects and collected into TakasList. Success is set before the rows are
 * checked, so an empty result still counts as success; any exception sets failure.
 */
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Takas;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Takas
{
    public class TakasViewSelectByFilterTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            TakasSelectByFilterRequest request = RequestMessage as TakasSelectByFilterRequest;
            TakasViewSelectByFilterResponse response = new TakasViewSelectByFilterResponse();
            var executer = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag param = new ParameterBag();
                param.AddNewParameter("_takas_tipi", request.TakasTipi);
                param.AddNewParameter("_eczane_id", request.EczaneId);
                // The request's MutabikGoster value is sent under the parameter name `_mutabik`.
                param.AddNewParameter("_mutabik", request.MutabikGoster);
                param.AddNewParameter("_baslangic_tarihi", request.BaslangicTarihi);
                param.AddNewParameter("_bitis_tarihi", request.BitisTarihi);

                var resultBag = executer.ExecuteSpReader("fun_takas_view_selectbyfilter", param);

                response.IsTransactionSuccess = true;

                if (resultBag.HasValue)
                {
                    // ToList converts the mapped result into the List the response holds.
                    response.TakasList = MappingHelper.MapMultipleObjectToArray<ralsarel_view_takas>(resultBag.FirstTable).ToList();
                }
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
