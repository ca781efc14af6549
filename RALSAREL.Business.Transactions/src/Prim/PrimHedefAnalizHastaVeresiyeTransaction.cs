/*
 * Reads rows for a list of ids within a date range by calling the stored function
 * fun_prim_hedef_veresiye_select_by_id_list. It maps the first result table to a list of
 * ralsarel_tbl_cari_hareket_v2. Any exception, including one from a missing or wrongly typed
 * request, becomes IsTransactionSuccess false without being logged.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.CodeBuilders;
using RALSAREL.Common.Objects.BusinessMessages.Prim;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DependencyController;
using System;
using System.Linq;

namespace RALSAREL.Business.Transactions.Prim
{
    public class PrimHedefAnalizHastaVeresiyeTransaction : BaseBusinessTransaction
    {
        
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            BorcluCariHareketGetirRequest request = requestMessage as BorcluCariHareketGetirRequest;
            BorcluCariHareketGetirResponse response = new BorcluCariHareketGetirResponse();

            var executer = Build.GetCommandExecuter();

            try
            {
                var param = new Data.DBExecuter.DBHelpers.ParameterBag();
                // HastaIdList is passed whole as the single parameter _ids, so one database call
                // covers every id.
                param.AddNewParameter("_ids", request.HastaIdList);
                param.AddNewParameter("_startDate", request.BaslanGicTarihi);
                param.AddNewParameter("_endDate", request.BitisTarihi);

                var res = executer.ExecuteSpReader("fun_prim_hedef_veresiye_select_by_id_list", param);

                // When the reader has no value, BorcluCariHareketListesi stays unset, yet the call
                // still reports success.
                if (res.HasValue)
                {
                    response.BorcluCariHareketListesi = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_cari_hareket_v2>(res.FirstTable).ToList();
                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
