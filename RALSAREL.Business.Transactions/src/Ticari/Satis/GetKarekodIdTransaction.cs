/*
 * Looks up the stored id of a QR code from its four parts: the global trade number, miad, batch
 * number and serial number. These are passed to fun_qr_kod_get_id. A positive id is written into
 * the request's karekod_eleman, and that same object is returned in the response. Otherwise the
 * response carries no element, and IsTransactionSuccess is not set by this method.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.QrCode;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;


namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class GetKarekodIdTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            GetQRKodIdByQRKodRequest request = (RequestMessage as GetQRKodIdByQRKodRequest);
            GetQRKodIdByQRKodResponse response = new GetQRKodIdByQRKodResponse();
            var exec = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                ParameterBag bag = new ParameterBag();
                bag.AddNewParameter("_global_ticaret_numarasi", request.karekod_eleman.global_ticaret_numarasi, false);
                bag.AddNewParameter("_miad", request.karekod_eleman.miad, false);
                bag.AddNewParameter("_parti_numarasi", request.karekod_eleman.parti_numarasi, false);
                bag.AddNewParameter("_seri_numarasi", request.karekod_eleman.seri_numarasi, false);

                var result = exec.ExecuteSpReader("fun_qr_kod_get_id", bag);

                if (result.HasValue)
                {
                    int qr_id;
                    // A non-numeric cell, including a database null whose text is empty, makes
                    // TryParse fail and leaves qr_id at 0, which counts as not found.
                    int.TryParse(result.FirstTable.Rows[0][0].ToString(), out qr_id);
                    if (qr_id > 0)
                    {
                        // This mutates the caller's karekod_eleman, so the caller sees qr_code_id
                        // filled even without reading the response.
                        request.karekod_eleman.qr_code_id = qr_id;
                        response.karekod_eleman = request.karekod_eleman;
                        response.IsTransactionSuccess = true;

                    }
                }
            }
            catch (Exception ex)
            {

            }
            return response;
        }
    }
}
