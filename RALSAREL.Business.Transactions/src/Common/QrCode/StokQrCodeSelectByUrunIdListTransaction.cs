/*
 * Returns QR code stock records for a given set of product ids. When no ids are given, it calls a
 * function that takes no parameters instead. The rows are mapped into an array on the response.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.Common.QrCode
{
    public class StokQrCodeSelectByUrunIdListTransaction:BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as ObjectSelectByIdListRequest;
            var response = new ObjectSelectAllResponse();
            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ResultBag resultBag;
                // Example: IdList [5, 7] calls the filtered function with both ids, while a null
                // or empty IdList skips the parameter bag and calls the _tumu function instead.
                if (request.IdList != null && request.IdList.Count>0)
                {
                    var parameterBag = new ParameterBag();
                    parameterBag.AddNewParameter("_urun_id_list", request.IdList,false);
                    resultBag = commandExecuter.ExecuteSpReader(@"fun_qr_code_stok_selectbyurunid_list", parameterBag);
                }else
                    resultBag = commandExecuter.ExecuteSpReader(@"fun_qr_code_stok_selectbyurunid_list_tumu");

                if (resultBag.HasValue)
                {
                    // Rows become an array of QR code records; when the bag has no value,
                    // SelectedAllItem stays unassigned.
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_qr_kod>(resultBag.FirstTable);
                }

                // Success is set whichever branch ran and whether or not rows came back.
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
