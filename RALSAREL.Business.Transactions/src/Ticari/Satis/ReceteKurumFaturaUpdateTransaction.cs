/*
 * Marks a set of prescription sales as invoiced to an institution by calling the stored procedure
 * fun_satis_recete_faturali_update with the sales id list, the dokum number, and the institution
 * invoice number, date and id. Success is set only when the procedure returns a result; when it
 * returns nothing, IsTransactionSuccess is not assigned and keeps the response's initial value. An
 * exception raised while building parameters or running the procedure becomes a failed response
 * instead of propagating.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class ReceteKurumFaturaUpdateTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// The procedure binds these parameter names by name, so each must match its argument name
        /// exactly, including the leading underscore.
        /// </summary>
        private const string fatura_id = "_id_list";
        private const string dokum_no = "_dokum_no";

        private const string kurum_fatura_no = "_kurum_fatura_no";
        private const string faturalandirma_tarih = "_faturalandirma_tarih";
        private const string kurum_fatura_id = "_kurum_fatura_id";

        #region override methods

        /// <summary>
        /// The function and operation types returned by these two properties classify this
        /// transaction as a sales edit.
        /// </summary>
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.LISTELEME_OZELLIGI;
            }
        }

        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.SATIS_DUZENLEME;
            }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // gelen mesaj try cast edilir.
            var recURequest = RequestMessage as ReceteKurumFaturaUpdateRequest;
            // response oluşturulur.
            var recUResponse = new ReceteKurumFaturaUpdateResponse();
            // commandExecuter oluşturulur.
            var commandExecutor = Build.GetCommandExecuter(true);
            // The cast result is first dereferenced inside this block, so a request of another
            // type gives a null reference that ends as a failed response rather than an unhandled
            // exception.
            try
            {
                // database e gönderilecek parametreler oluşturulur.
                var paramBag = new ParameterBag();
                // The id list is sent as a table-typed parameter, so the procedure receives every
                // id in one call rather than a single scalar.
                paramBag.AddNewParameterSpecialType(fatura_id, recURequest.IdList, SpecialTypes.TableType);
                paramBag.AddNewParameter(dokum_no, recURequest.DokumNo);
                paramBag.AddNewParameter(kurum_fatura_no, recURequest.KurumFaturaNo);
                // The request's KurumaFaturaTarih value is bound to the _faturalandirma_tarih
                // parameter.
                paramBag.AddNewParameter(faturalandirma_tarih, recURequest.KurumaFaturaTarih);
                paramBag.AddNewParameter(kurum_fatura_id, recURequest.KurumFaturaId);
                // sp çalıştırılır.
                var result = commandExecutor.ExecuteSpReader("fun_satis_recete_faturali_update", paramBag);
                // gelen sonuç boş değil ise.
                if (result.HasValue)
                    // transaction başarılı bilgisi true olarak set edilir.
                    recUResponse.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                // transaction başarılı bilgisi false olarak set edilir.
                recUResponse.IsTransactionSuccess = false;
            }
            // response sonuç olarak gönderilir.
            return recUResponse;
        }

        #endregion
    }
}
