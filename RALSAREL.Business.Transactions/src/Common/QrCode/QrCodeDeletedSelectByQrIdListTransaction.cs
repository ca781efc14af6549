/*
 * Fetches deleted QR code records for a list of QR ids through
 * fun_qr_kod_select_deleted_by_qr_id_list. The mapped ralsarel_tbl_qr_kod_silinenler objects go
 * into SelectedByIdListItem of an ObjectSelectByIdListResponse. A request of another type ends in
 * the catch, as does any other exception, and each such case sets IsTransactionSuccess to false.
 */
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Common.QrCode
{
        public class QrCodeDeletedSelectByQrIdListTransaction : BaseBusinessTransaction
        {
                public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
                {
                        var qrKodSelectByIdRequestMessage = RequestMessage as ObjectSelectByIdListRequest;
                        var productResponse = new ObjectSelectByIdListResponse();
                        var command = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
                        try
                        {
                                var parameters = new ParameterBag();
                                // The whole IdList is bound as one parameter, exactly as the
                                // request holds it.
                                parameters.AddNewParameter("_qr_id_list", qrKodSelectByIdRequestMessage.IdList);

                                var result = command.ExecuteSpReader("fun_qr_kod_select_deleted_by_qr_id_list", parameters);
                                if (result.HasValue)
                                {
                                        // Here MapMultipleObject is used, not the ToArray variant
                                        // that the lookups of live QR rows in this folder call.
                                        productResponse.SelectedByIdListItem = MappingHelper.MapMultipleObject<ralsarel_tbl_qr_kod_silinenler>(result.FirstTable);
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
