/*
 * Sends an optional ITS purchase notification and an optional purchase-return notification in one
 * call and merges their results into a single response. Each part is delegated to its own
 * transaction: ITSBuyProductTransaction for the purchase and ITSAlimIadeTransaction for the
 * return. Returned QR code lists from successful parts are collected into one list, and error
 * texts from both parts are joined. TumKarekodlarBildirildi reports whether each successful part
 * returned as many codes as were sent. Any exception marks the whole call as failed.
 */
using RALSAREL.Business.Transactions.ITS;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.ITS;
using RALSAREL.Common.BusinessMessages.ITS.AlimIade;
using RALSAREL.Common.BusinessMessages.ITS.Deactivation;
using RALSAREL.Common.Exceptions;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Product;
using RALSAREL.Common.Objects.SystemTypes;
using RALSAREL.Common.StaticData;
using RALSAREL.Common.StaticData.Ayarlar;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Entegration.ITS.Entegration;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.ITS
{
    public class ItsAlimAlimIadeTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var result = new ItsAlimAlimIadeResponse();

            try
            {
                var request = requestMessage as ItsAlimAlimIadeRequest;
                if (request != null)
                {
                    // Starts true; either branch sets it to false when a successful
                    // sub-transaction returns a different number of codes than were sent.
                    result.TumKarekodlarBildirildi = true;
                    result.QRKodListe = new List<ralsarel_tbl_qr_kod>();
                    ITSBuyProductResponse ıtsBuyProductResponse = null;
                    ITSUrunAlimIadeResponse ıtsUrunAlimIadeResponse = null;
                    if (request.AlimRequest != null)
                    {
                        var ıtsBuyProductTransaction = new ITSBuyProductTransaction();
                        var ıtsBuyProductRequest = new ITSBuyProductRequest()
                        {
                            QRKodListe = request.AlimRequest.QRKodListe
                        };
                        ıtsBuyProductResponse = ıtsBuyProductTransaction.ExecuteTransaction(ıtsBuyProductRequest) as ITSBuyProductResponse;
                        // Only a successful result adds codes and can clear the flag. A failed
                        // result still passes its error text on below.
                        if (ıtsBuyProductResponse != null && ıtsBuyProductResponse.IsTransactionSuccess)
                        {
                            // For example, 5 codes sent and 4 returned sets the flag to false, but
                            // the 4 returned codes are still added to the merged list.
                            if (ıtsBuyProductResponse.QRKodListe.Count != request.AlimRequest.QRKodListe.Count)
                            {
                                result.TumKarekodlarBildirildi = false;
                            }
                            result.QRKodListe.AddRange(ıtsBuyProductResponse.QRKodListe);

                            SystemHelpers.LogInfo("Alım transaction başarılı.", ıtsBuyProductResponse);
                        }
                        // The purchase error is assigned here, and the return part's text at 79 is
                        // appended after it.
                        result.ErrorMessageText = ıtsBuyProductResponse.ErrorMessageText;
                    }

                    if (request.AlimIadeRequest != null)
                    {
                        var ıtsAlimAlimIadeTransaction = new ITSAlimIadeTransaction();
                        var ıtsBuyProductRequest = new ITSUrunAlimIadeRequest()
                        {
                            QRKodListe = request.AlimIadeRequest.QRKodListe,
                            SaticiGLN = request.AlimIadeRequest.SaticiGLN
                        };
                        ıtsUrunAlimIadeResponse = ıtsAlimAlimIadeTransaction.ExecuteTransaction(ıtsBuyProductRequest) as ITSUrunAlimIadeResponse;
                        if (ıtsUrunAlimIadeResponse != null && ıtsUrunAlimIadeResponse.IsTransactionSuccess)
                        {
                            if (ıtsUrunAlimIadeResponse.QRKodListe.Count != request.AlimIadeRequest.QRKodListe.Count)
                            {
                                result.TumKarekodlarBildirildi = false;
                            }
                            result.QRKodListe.AddRange(ıtsUrunAlimIadeResponse.QRKodListe);

                            SystemHelpers.LogInfo("Alım iade transaction başarılı.", ıtsUrunAlimIadeResponse);
                        }
                        // Appending with += keeps the purchase error text. A null on the left is
                        // concatenated as an empty string.
                        result.ErrorMessageText += ıtsUrunAlimIadeResponse.ErrorMessageText;
                    }

                    // Each side passes if its request is absent, if its code list is empty, or if
                    // its sub-transaction succeeded. Example: an AlimRequest with 3 codes that
                    // failed and no AlimIadeRequest gives false && true = false. An empty
                    // AlimRequest list passes whatever the buy result was. With a non-null request
                    // and a null QRKodListe, ?.Count == 0 is false, so that side depends on
                    // success.
                    result.IsTransactionSuccess = ((request.AlimRequest == null || request.AlimRequest.QRKodListe?.Count == 0 || (request.AlimRequest != null && ıtsBuyProductResponse.IsTransactionSuccess)) && ((request.AlimIadeRequest == null || request.AlimIadeRequest.QRKodListe?.Count == 0) || (request.AlimIadeRequest != null && ıtsUrunAlimIadeResponse.IsTransactionSuccess)));
                }
            }
            catch (Exception)
            {
                // Any exception thrown in this method or by a sub-transaction call ends here.
                // Codes already added to QRKodListe stay on the response.
                result.IsTransactionSuccess = false;
            }

            return result;
        }
    }
}
