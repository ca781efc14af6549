/*
 * Reads QR code rows for one product id through fun_qr_code_selectbyurunid. The mapped
 * ralsarel_tbl_qr_kod array is returned in SelectedByIdItem of an ObjectSelectByIdResponse.
 */
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Common.QrCode
{
        public class QrCodeSelectByUrunIdTransaction : BaseBusinessTransaction
        {
                public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
                {
                        var qrKodSelectByIdRequestMessage = RequestMessage as ObjectSelectByIdRequest;
                        var productResponse = new ObjectSelectByIdResponse();
                        var urun_Id = qrKodSelectByIdRequestMessage.id;
                        var command = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
                        try
                        {
                                var parameters = new ParameterBag();
                                // The single id taken from the request is the only argument sent.
                                parameters.AddNewParameter("_urun_id", urun_Id);

                                var result = command.ExecuteSpReader("fun_qr_code_selectbyurunid", parameters);
                                if (result.HasValue)
                                {
                                        // SelectedByIdItem is assigned only when the reader
                                        // reports a value.
                                        productResponse.SelectedByIdItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_qr_kod>(result.FirstTable);
                                }
                                // Unlike the list lookups, success is set after the HasValue check
                                // rather than inside it. An empty result therefore still reports
                                // success, with SelectedByIdItem left as the new response holds
                                // it; only an exception makes it false.
                                productResponse.IsTransactionSuccess = true;
                        }
                        catch
                        {
                                productResponse.IsTransactionSuccess = false;
                        }
                        return productResponse;
                }
        }
}
