/*
 * Updates an e-invoice integration record through fun_efatura_ent_update from the request's
 * EFaturaBilgi, stamping islem_tarihi with the current time first. It then builds one user-log
 * entry for the change. ExecuteTransaction stores the entity and log description in instance
 * fields that GenerateLogObject reads later. ExecuteTransaction must therefore run first on the
 * same instance, and one instance cannot serve two requests at once.
 */
using RALSAREL.Common.Constants.Enums;
using System;
using System.Collections.Generic;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Ticari.EFaturaEntegrasyon;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Ticari.EFaturaEntegrasyon
{
    public class EInvoiceEntegrationUpdateTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Assigned in ExecuteTransaction and dereferenced in GenerateLogObject. If the update
        /// never reached this assignment, building the log throws.
        /// </summary>
        private ralsarel_tbl_efatura_entegration _eFatura;
        private string _logDescription;

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var request = requestMessage as EInvoiceEntegrationUpdateRequest;
            var response = new EInvoiceEntegrationUpdateResponse();
            // This line sits outside the try, so a null or wrongly typed request throws out of the
            // method instead of returning false.
            _logDescription = request.LogDescription;
            ICommandExecuter cmd = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                _eFatura = request.EFaturaBilgi;
                // The timestamp is set before the builder runs, so the update sends the current
                // time as islem_tarihi.
                request.EFaturaBilgi.islem_tarihi=DateTime.Now;
                #region Standart Update Adım 2
                var parameterBag = RALSAREL.Common.Helpers.ParameterHelper.UpdateParametersBuilder.Build(request.EFaturaBilgi);
                #endregion
                cmd.ExecuteSpReader("fun_efatura_ent_update", parameterBag);
                // The function's result is not checked; success means only that nothing threw.
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
        /// <summary>
        /// Builds exactly one log record from the fields captured during ExecuteTransaction. It
        /// does not look at whether the update succeeded.
        /// </summary>
        protected override void GenerateLogObject()
        {
            TransactionLogs = new List<ralsarel_tbl_user_log>();

            #region Log Insert Object

            // A fatura_turu of 0 labels the entry "E-Fatura". Any other value, e.g. 1, is labelled
            // "E-Arşiv". The label prefixes both other and obj_name.
            string eFaturaTuru = _eFatura.fatura_turu == 0 ? "E-Fatura" : "E-Arşiv";
            ralsarel_tbl_user_log log = new ralsarel_tbl_user_log()
            {
                log_time = DateTime.Now,
                log_date = DateTime.Now,
                operation_type = (int)ProjectEnums.LogIslemTipleri.EFaturaEArsiv,
                aciklama = _logDescription, 
                other = eFaturaTuru + " - Düzenleme",
                target_id = _eFatura.id,              //DB-UNIQUE-INDETIFIER
                obj_name = eFaturaTuru+" - "+_eFatura.fatura_no, //LOGTABLE-UNIQUE-INDETIFIER
                transaction_name = GetType().Name          //F5 Yapılacak Metodun Class İsmi
            };
            
            TransactionLogs.Add(log);

            #endregion
        }
    }
}
