/*
 * Reads stock QR code rows for several product ids at once through
 * fun_qr_code_stok_selectbyurunid_list and stores the mapped ralsarel_tbl_qr_kod array in
 * SelectedByIdListItem. It uses the same request and response types as the lookup of deleted codes
 * by id, but it calls a different stored function and maps to a different row type. Any exception
 * sets IsTransactionSuccess to false.
 */
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Common.QrCode
{
        public class QrCodeSelectByUrunIdListTransaction : BaseBusinessTransaction
        {
                public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
                {
                        var qrKodSelectByIdRequestMessage = RequestMessage as ObjectSelectByIdListRequest;
                        var productResponse = new ObjectSelectByIdListResponse();
                        var command = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
                        try
                        {
                                var parameters = new ParameterBag();
                                // The full IdList is bound under _urun_id, the same argument name
                                // that the single-product lookup uses for one id.
                                parameters.AddNewParameter("_urun_id", qrKodSelectByIdRequestMessage.IdList);

                                var result = command.ExecuteSpReader("fun_qr_code_stok_selectbyurunid_list", parameters);
                                if (result.HasValue)
                                {
                                        // The mapped array is stored as it is, without turning it
                                        // into a List.
                                        productResponse.SelectedByIdListItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_qr_kod>(result.FirstTable);
                                        productResponse.IsTransactionSuccess = true;
                                }
                        }
                        catch
                        {
                                productResponse.IsTransactionSuccess = false;
                        }
                        return productResponse;
                }
        }
}
