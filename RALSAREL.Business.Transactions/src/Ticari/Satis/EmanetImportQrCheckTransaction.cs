/*
 * Checks a list of QR codes against the system and registers the unknown ones, so the caller gets
 * one list of stored code records. It first runs GetEmanetQrCodeDurumTransaction on the request's
 * QRKodListe. That call splits the input into codes already stored (QRKodListe) and codes not
 * stored (SistemdeBulunmayanQrKodlar). Each unknown code with a set miad is inserted through
 * fun_qr_kod_insert, given the returned id, and appended to the stored list. If the status call
 * fails or returns no response of the expected type, the response comes back without
 * IsTransactionSuccess being set here.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.QrCode;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers.ParameterHelper;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class EmanetImportQrCheckTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Log Setting
        /// </summary>		
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Together with OperationType, this classifies the transaction as an Emanet insert for
        /// authorization.
        /// </summary>
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.EmanetTransactions;
            }
        }
        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.Insert;
            }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            EmanetImportQrCheckRequest request = RequestMessage as EmanetImportQrCheckRequest;
            EmanetImportQrCheckResponse response = new EmanetImportQrCheckResponse();
            var exec = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                GetQrCodeDurumRequest qrcodeRequest = new GetQrCodeDurumRequest();
                qrcodeRequest.QRKodListe = request.QRKodListe;

                // The returned QR codes are run through the emanet status check, not a general
                // lookup.
                GetQrCodeDurumResponse qrcodeResponse = new Transactions.Common.QrCode.GetEmanetQrCodeDurumTransaction().ExecuteTransaction(qrcodeRequest) as GetQrCodeDurumResponse;
                if (qrcodeResponse != null && qrcodeResponse.IsTransactionSuccess)
                {
                    // Ensures the newly inserted codes can always be appended below, even when
                    // none of the requested codes were found.
                    if (qrcodeResponse.QRKodListe == null)
                    {
                        qrcodeResponse.QRKodListe = new System.Collections.Generic.List<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_qr_kod>();
                    }
                    if (qrcodeResponse.SistemdeBulunmayanQrKodlar != null)
                    {
                        foreach (var item in qrcodeResponse.SistemdeBulunmayanQrKodlar)
                        {
                            // A code whose miad was never filled (DateTime.MinValue) is skipped:
                            // it is not inserted and does not appear in the returned list.
                            if (item.miad == DateTime.MinValue)
                            {
                                continue;
                            }
                            ParameterBag parameter = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder.Build(item);
                            Data.DBExecuter.DBBases.ResultBag resultbag = exec.ExecuteSpReader("fun_qr_kod_insert", parameter);
                            // The first cell of the first row is taken as the new row id. If the
                            // function returns nothing, the code is dropped from the result.
                            if (resultbag.HasValue)
                            {
                                int id = Convert.ToInt32(resultbag.FirstTable.Rows[0][0]);
                                item.qr_code_id = id;
                                qrcodeResponse.QRKodListe.Add(item);
                            }
                        }
                    }
                    // The result is stored codes plus newly inserted ones. For example, 3 found
                    // codes and 2 inserted give 5 entries.
                    response.QRKodListe = qrcodeResponse.QRKodListe;
                    response.IsTransactionSuccess = true;
                }
                return response;
            }
            catch (Exception ex)
            {
                // Rows inserted before the exception stay in the database, but the response
                // reports failure with the exception message.
                log.Error("[EmanetImportQrCheckTransaction]   hata oluştu.", ex);
                response.IsTransactionSuccess = false;
                response.ErrorMessageText = ex.Message;
            }
            return response;
        }
    }
}
