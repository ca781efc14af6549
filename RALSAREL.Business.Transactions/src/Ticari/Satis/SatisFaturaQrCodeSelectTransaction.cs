/*
 * Fetches, in one stored-function call, every QR code row linked to any of a list of sale invoice
 * ids and returns them as an array. Success is reported even when nothing matches, with
 * SelectedByIdListItem left unset; only an exception, such as one from a null request, marks
 * failure.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class SatisFaturaQrCodeSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as ObjectSelectByIdListRequest;
            var response = new ObjectSelectByIdListResponse();
            ICommandExecuter manager = Build.GetCommandExecuter();
            try
            {
                ParameterBag hBag = new ParameterBag();
                // The ids are sent under _fatura_id_list, so they are matched as invoice ids, not
                // line ids.
                hBag.AddNewParameter("_fatura_id_list", request.IdList);
                var data = manager.ExecuteSpReader("fun_qr_code_select_by_satis_id_list", hBag);
                if (data.HasValue)
                {
                    response.SelectedByIdListItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_qr_kod>(data.FirstTable);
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
