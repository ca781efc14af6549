/*
 * Checks a list of ids against emanet records, filtered by the closed flag Kapandi, through
 * fun_qr_list_emanet_kontrol. Matching rows are mapped to ralsarel_view_emanet and returned as
 * EmanetList. It reuses EmanetSelectByQrRequest as its input.
 */
using System;

using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using System.Linq;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Objects.DataBaseTypes;


namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class EmanetQrKodListControlTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            EmanetSelectByQrRequest request = (RequestMessage as EmanetSelectByQrRequest);
            EmanetQrListKontrolResponse response = new EmanetQrListKontrolResponse();

            var exec = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                ParameterBag bag = new ParameterBag();
                bag.AddNewParameter("_id_list", request.idList, false);
                bag.AddNewParameter("_kapandi", request.Kapandi, false);

                var result = exec.ExecuteSpReader("fun_qr_list_emanet_kontrol", bag);

                // EmanetList is assigned only when rows come back. Otherwise it is left as the
                // response created it.
                if (result.HasValue)
                {
                    response.EmanetList = MappingHelper.MapMultipleObjectToArray<ralsarel_view_emanet>(result.FirstTable).ToList();
                }

                // Skipped if the query or mapping throws, because the empty catch returns the
                // response without setting it.
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {

            }

            return response;
        }
    }
}
