/*
 * Records a batch of ECP prescription sales by inserting, updating or deleting the sales bill for
 * each one. ExecuteTransaction walks the request's prescriptions in order and hands each one's
 * SatisRequest to InsertUpdateBill. InsertUpdateBill stamps the current user onto the request and
 * chooses a path. Operation type 5 deletes the bill by its islem_no. A prescription that
 * FaturaControlTransaction reports as already present goes through SatisFaturaUpdateTransaction,
 * and any other goes through SatisFaturaInsertTransaction. Processing stops at the first failed
 * prescription.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.ECP;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.StaticData;
using System;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Provizyon.ECP
{
    public class MediclaimReceteInsertUpdateOrDeleteTransaction : BaseBusinessTransaction
    {
        #region I/O
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ReceteInsertUpdateOrDeleteRequest Request = RequestMessage as ReceteInsertUpdateOrDeleteRequest;
            // ReceteList starts empty so that callers can read it after an early return or an
            // exception.
            ReceteInsertUpdateOrDeleteResponse SaleResponse = new ReceteInsertUpdateOrDeleteResponse() { ReceteList = new System.Collections.Generic.List<ECPGetReceteResponseObj>() };

            try
            {
                // A null or mistyped request makes the cast yield null, and reading ReceteList
                // then throws into the catch below. With an empty list the loop never assigns
                // IsTransactionSuccess.
                foreach (var item in Request.ReceteList)
                {
                    SaleResponse.IsTransactionSuccess = InsertUpdateBill(item.SatisRequest);
                    // The item is added before the result is checked, so after a failure the last
                    // entry in ReceteList is the prescription that failed.
                    SaleResponse.ReceteList.Add(item);
                    if (!SaleResponse.IsTransactionSuccess)
                    {
                        log.Error("ECP reçete aktarımları yapılırken veritabanı hatası oluştu. PSQL loglarına bakınız.");
                        // Returning here leaves any later prescriptions unprocessed; earlier ones
                        // have already been written.
                        return SaleResponse;
                    }
                }
            }
            catch (Exception e)
            {
                log.Error("ECP reçete aktarımları yapılırken hata oluştu.", e);
                SaleResponse.IsTransactionSuccess = false;
            }

            return SaleResponse;
        }
        #endregion

        #region Private Methods

        private static bool InsertUpdateBill(SatisFaturaInsertRequest request)
        {
            // The downstream sales transactions receive the current user's id and name through
            // this header.
            request.Header = new BusinessRequestHeader() { User = new RALSAREL.Common.Objects.SystemTypes.RALSARELUser() { UserId = User.UserId, Username = User.UserName } };
            // UserId is narrowed to short for this field.
            request.DegistirilenKullaniciId = (short)User.UserId;

            // Operation type 5 takes the delete path, which builds its own request and uses only
            // the prescription's islem_no.
            if (request.SatisFaturaBilgi.islem_tipi == 5)
            {
                return DeleteBill(request.SatisRecete.islem_no);
            }
            else if (CheckIsRXInserted(request.SatisRecete.islem_no))
            {
                var Transaction = new Ticari.Satis.SatisFaturaUpdateTransaction();
                // isMedulaUpdate marks this run of the shared update transaction as coming from
                // this import.
                request.isMedulaUpdate = true;
                request.HastaCariHareketKaydet = false;
                var response = Transaction.ExecuteTransaction(request) as SatisFaturaInsertResponse;
                // If the update transaction returns some other response type, the cast yields null
                // and this line throws to ExecuteTransaction's catch.
                return response.IsTransactionSuccess;
            }
            else
            {
                var Transaction = new Ticari.Satis.SatisFaturaInsertTransaction();
                request.HastaCariHareketKaydet = false;
                var response = Transaction.ExecuteTransaction(request) as SatisFaturaInsertResponse;
                return response.IsTransactionSuccess;
            }
        }


        private static bool DeleteBill(string receteNo)
        {
            var Transaction = new Ticari.Satis.SatisFaturaDeleteTransaction();

            var request = new SatisFaturaDeleteRequest();
            request.islemNo = receteNo;

            var response = Transaction.ExecuteTransaction(request) as SatisFaturaDeleteResponse;
            return response.IsTransactionSuccess;
        }

        /// <summary>
        /// Returns the IsExistOrUpdated flag from FaturaControlTransaction for this prescription
        /// number. InsertUpdateBill uses it to choose between update and insert.
        /// </summary>
        public static bool CheckIsRXInserted(string receteNo)
        {
            var Transaction = new Medula.FaturaControlTransaction();
            var request = new FaturaControlRequest();
            request.ReceteNo = receteNo;
            var response = Transaction.ExecuteTransaction(request) as FaturaControlResponse;
            return response.IsExistOrUpdated;
        }
        #endregion

        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
    }
}
