/*
 * Reads the tokluk durum records for a list of product ids in one database call. The rows are
 * returned as a list of ralsarel_tbl_mustahzar_tokluk_durum in ToklukDurumList.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages.Mustahzar;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Linq;

namespace RALSAREL.Business.Transactions.Common.Mustahzar
{
    public class MustahzarKullanimEtiketToklukDurumSelectListTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            // A request of another type makes this null, so reading UrunIdList throws and the
            // catch reports failure.
            MustahzarEtiketToklukDurumSelectListRequest request = RequestMessage as MustahzarEtiketToklukDurumSelectListRequest;
            MustahzarEtiketToklukDurumSelectListResponse response = new MustahzarEtiketToklukDurumSelectListResponse();
            RALSAREL.Data.DBExecuter.Interfaces.ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag bag = new ParameterBag();
                // The id list is sent whole as one parameter, so a single call covers every
                // product.
                bag.AddNewParameter("_urun_id_list", request.UrunIdList);
                var result = executer.ExecuteSpReader("fun_mustahzar_tokluk_durum_select_list", bag);

                // Success is set only when the result holds data. An empty result leaves the flag
                // at its initial value and ToklukDurumList unset, while a thrown error sets the
                // flag false.
                if (result.HasValue)
                {
                    response.IsTransactionSuccess = true;
                    response.ToklukDurumList = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_mustahzar_tokluk_durum>(result.FirstTable).ToList();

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
