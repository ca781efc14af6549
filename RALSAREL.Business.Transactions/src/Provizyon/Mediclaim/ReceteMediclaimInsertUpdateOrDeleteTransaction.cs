/*
 * Saves a batch of Mediclaim prescriptions as sales invoices, one at a time, by passing each one's
 * SatisRequest to the existing sales invoice transactions. Each request is routed by its
 * islem_tipi and by whether an invoice already exists for its islem_no: to a delete, an update or
 * an insert. Each request is stamped with the current session user before it runs, and processing
 * stops at the first failure.
 */
using RALSAREL.Business.Transactions.Medula;
using RALSAREL.Business.Transactions.Ticari.Satis;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.BusinessMessages.Provizyon;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.StaticData.Session;
using System;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Provizyon.Mediclaim
{
    public class ReceteMediclaimInsertUpdateOrDeleteTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ReceteMediclaimInsertUpdateOrDeleteResponse response = new ReceteMediclaimInsertUpdateOrDeleteResponse();

            try
            {
                var Request = RequestMessage as ReceteMediclaimInsertUpdateOrDeleteRequest;

                response.ReceteList = new System.Collections.Generic.List<MediclaimGetReceteResponseObj>();
                // A null Request or ReceteList throws here and is caught below as a failed
                // transaction.
                foreach (var recete in Request.ReceteList)
                {
                    // The flag is overwritten on each pass, so after a full loop it reflects the
                    // last prescription; an earlier failure cannot be hidden, because the loop
                    // returns on the first one.
                    response.IsTransactionSuccess = InsertUpdateBill(recete.SatisRequest);

                    // The prescription is added before the check, so on failure the returned list
                    // ends with the one that failed.
                    response.ReceteList.Add(recete);

                    if (!response.IsTransactionSuccess)
                    {
                        log.Error("Mediclaim reçete aktarımları sırasında veritabanı hatası oluştu. PSQL loglarına bakınız.");
                        // Prescriptions saved before the failing one are not undone here.
                        return response;
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("Mediclaim reçete aktarımları sırasında hata oluştu.", ex);
                response.IsTransactionSuccess = false;
            }



            return response;
        }

        /// <summary>
        /// Deletes the sales invoice whose islemNo equals the prescription number, acting as the
        /// session user.
        /// </summary>
        private static bool DeleteBill(string receteNo)
        {
            SatisFaturaDeleteTransaction deleteTransaction = new SatisFaturaDeleteTransaction();
            RALSAREL.Common.BusinessMessages.Ticari.Fatura.SatisFaturaDeleteRequest request = new RALSAREL.Common.BusinessMessages.Ticari.Fatura.SatisFaturaDeleteRequest()
            {
                islemNo = receteNo,
                Header = new BusinessRequestHeader()
                {
                    User = RalsarelSession.GetRalsarelUser(),
                }
            };
            var deleteTransactionResult = deleteTransaction.ExecuteTransaction(request) as RALSAREL.Common.BusinessMessages.Ticari.Fatura.SatisFaturaDeleteResponse;

            return deleteTransactionResult.IsTransactionSuccess;
        }

        /// <summary>
        /// Example: islem_tipi 5 deletes by islem_no; any other value with an existing invoice
        /// updates it with isMedulaUpdate set; otherwise a new invoice is inserted.
        /// </summary>
        private static bool InsertUpdateBill(SatisFaturaInsertRequest request)
        {
            SatisFaturaInsertTransaction insertTransaction = null;
            // Any header the caller set is replaced, so every write in this path runs as the
            // session user.
            request.Header = new BusinessRequestHeader()
            {
                User = RalsarelSession.GetRalsarelUser()
            };

            if (request.SatisFaturaBilgi.islem_tipi == 5)//İptal
            {
                return DeleteBill(request.SatisRecete.islem_no);
            }
            else
                if (CheckIsRXInserted(request.SatisRecete.islem_no))
            {
                SatisFaturaUpdateTransaction updateTransaction = new SatisFaturaUpdateTransaction();
                request.isMedulaUpdate = true;

                // Update and insert both clear HastaCariHareketKaydet before running; only the
                // update path also sets isMedulaUpdate.
                request.HastaCariHareketKaydet = false;
                var faturaUpdateResult = updateTransaction.ExecuteTransaction(request) as SatisFaturaInsertResponse;
                return faturaUpdateResult.IsTransactionSuccess;
            }
            else
            {
                insertTransaction = new SatisFaturaInsertTransaction();
                request.HastaCariHareketKaydet = false;
                var faturaInsertResult = insertTransaction.ExecuteTransaction(request) as SatisFaturaInsertResponse;
                return faturaInsertResult.IsTransactionSuccess;
            }
        }

        /// <summary>
        /// Gönderilen reçete numarasındaki fatura satış tarafında oluşturulmuşmu karar verir.
        /// </summary>
        public static bool CheckIsRXInserted(string receteNo)
        {
            // Returns IsExistOrUpdated from FaturaControlTransaction for the number, which
            // InsertUpdateBill uses to choose an update over an insert.
            FaturaControlTransaction faturaControlTransaction = new FaturaControlTransaction();
            FaturaControlRequest request = new FaturaControlRequest();
            request.ReceteNo = receteNo;
            return (faturaControlTransaction.ExecuteTransaction(request) as FaturaControlResponse).IsExistOrUpdated;
        }

    }
}
