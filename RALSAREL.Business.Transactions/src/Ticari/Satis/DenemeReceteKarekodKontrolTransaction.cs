/*
 * Sends the request's QR items to fun_qr_code_recete_uygunluk as two varchar lists, one of
 * global_ticaret_numarasi and one of seri_numarasi, together with receteNo. The first column of
 * each returned row is read as an int id, and a non-empty id list is then handed to
 * QrCodeSelectByQrIdListTransaction to load the full QR records. A caller can supply an open
 * executer through OpenCommandExecuter; otherwise a new one is built.
 */
using System.Collections.Generic;
using System.Data;
using RALSAREL.Business.Transactions.Common.QrCode;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class DenemeReceteKarekodKontrolTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as DenemeReceteKarekodKontrolRequest;
            var response = new DenemeReceteKarekodKontrolResponse();
            // Uses the caller's executer when one is given, so this check can run as part of a
            // larger operation on it.
            var cExecuter =(request.OpenCommandExecuter==null? RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true): request.OpenCommandExecuter);

            try
            {
                var Parameters = new ParameterBag();
                List<string> gTipiList = new List<string>();
                List<string> serialList = new List<string>();
                // A null or empty list skips the database entirely and reports hasInvalidQrCode
                // false.
                if (request.qKodList != null && request.qKodList.Count>0)
                {
                    // Both lists are filled in one pass, so position i in each belongs to the same
                    // item.
                    foreach (var item in request.qKodList)
                    {
                        gTipiList.Add(item.global_ticaret_numarasi);
                        serialList.Add(item.seri_numarasi);
                    }

                    Parameters.AddNewParameterSpecialType("_global_ticaret_numarasi_list", gTipiList, SpecialTypes.Varchar);
                    Parameters.AddNewParameterSpecialType("_seri_numarasi_list", serialList, SpecialTypes.Varchar);
                    Parameters.AddNewParameter("_recete_no", request.receteNo);

                    var result = cExecuter.ExecuteSpReader("fun_qr_code_recete_uygunluk", Parameters);
                    if (result.HasValue)
                    {
                        response.qrCodeIdList = new List<int>();
                        foreach (DataRow row in result.FirstTable.Rows)
                        {
                            int id;
                            // A value that does not parse as int is added as 0, because TryParse
                            // leaves id at 0 on failure.
                            int.TryParse(row[0].ToString(), out id);
                            response.qrCodeIdList.Add(id);
                        }
                        // The nested lookup runs only for a non-empty id list and receives the
                        // request Header along with the ids.
                        if (response.qrCodeIdList.Count > 0)
                        {
                            var transaction = new QrCodeSelectByQrIdListTransaction();
                            var req = new QrKodSelectWithIdListRequest { QrIdList = response.qrCodeIdList,Header=request.Header};
                            var res = transaction.ExecuteTransaction(req) as QrKodSelectWithIdListResponse;
                            // If the nested lookup fails, qrCodeList stays unset while the ids and
                            // the overall success remain.
                            if (res.IsTransactionSuccess)
                            {
                                response.qrCodeList = res.QRKodList;
                            }
                        }
                        
                        // Set to true for every returned value, whether or not any ids were read;
                        // with no value the flag is left unset.
                        response.hasInvalidQrCode = true;
                    }
                    
                }
                else {
                    response.hasInvalidQrCode = false;
                }
                // Reached also when the database call returns no value, so that case is reported
                // as success.
                response.IsTransactionSuccess = true;
            }
            catch
            {
                // Any exception, including one from the nested transaction or a null res, ends as
                // a failed response.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
