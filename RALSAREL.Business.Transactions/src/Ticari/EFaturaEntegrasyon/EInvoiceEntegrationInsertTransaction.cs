/*
 * Inserts an e-invoice integration record through fun_efatura_ent_insert. Parameters built from
 * EInvoiceInfo are joined by the conversion type and the invoice id list. The first cell of the
 * result is read as the new id and written back onto the request's EInvoiceInfo, and that same
 * object is returned in the response.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Ticari.EFaturaEntegrasyon;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Ticari.EFaturaEntegrasyon
{
    public class EInvoiceEntegrationInsertTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var request = requestMessage as EInvoiceEntegrationInsertRequest;
            var response = new EInvoiceEntegrationInsertResponse();
            ICommandExecuter cmd = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                #region Standart Insert Adım 2
                var parameterBag = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder.Build(request.EInvoiceInfo);
                // _e_donusum_tipi and _fatura_id_list are added by hand to the bag the builder
                // produced, so the function receives them alongside the entity's fields.
                parameterBag.AddNewParameter("_e_donusum_tipi", request.EDonusumTipi);
                parameterBag.AddNewParameter("_fatura_id_list",request.FaturaIdList);
                var result = cmd.ExecuteSpReader("fun_efatura_ent_insert", parameterBag);
                #endregion

                #region sonuç
                if (result.HasValue)
                {
                    response.IsTransactionSuccess = true;
                    int id;
                    // TryParse leaves id at 0 when the cell is not an integer. For example, "12"
                    // gives 12 and "abc" gives 0, so this step does not throw. An empty table
                    // still makes Rows[0] throw.
                    int.TryParse(result.FirstTable.Rows[0][0].ToString(),out id);
                    // The request's own EInvoiceInfo object receives the id, and the response then
                    // points at that same object.
                    request.EInvoiceInfo.id= id;

                    response.EInvoiceInfo = request.EInvoiceInfo;
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Logged with the class name before failure is reported.
                SystemHelpers.LogError("[EInvoiceEntegrationInsertTransaction] Veritabanı işlemi hatası:", ex);
                response.IsTransactionSuccess = false;
            }
            return response;
        }

        
    }
}
