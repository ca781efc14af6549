/*
 * Adds a product note of a given type to the products of an esgrup through
 * fun_mustahzar_urun_aciklama_insert_by_esgrup, and returns how many notes were inserted. On
 * failure, the exception message is copied into the response so callers can display it.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.BusinessMessages.Mustahzar.MustahzarUrunAciklama;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Common.Mustahzar.MustahzarUrunAciklama
{
    public class MustahzarUrunAciklamaInsertByEsgrupTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var request = requestMessage as MustahzarUrunAciklamaInsertByEsGrupRequest;
            MustahzarUrunAciklamaInsertByEsGrupResponse response = new MustahzarUrunAciklamaInsertByEsGrupResponse();
            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_urun_id", request.UrunId);
                parameterBag.AddNewParameter("_aciklama_tipi", request.AciklamaTipi);
                parameterBag.AddNewParameter("_aciklama", request.Aciklama);
                parameterBag.AddNewParameter("_esgrup", request.Esgrup);

                // The four parameter names must match the stored function's signature, and the
                // function is expected to return a single count cell.
                var result = commandExecuter.ExecuteSpReader("fun_mustahzar_urun_aciklama_insert_by_esgrup", parameterBag);
                if (result.HasValue)
                {
                    // The count is read from the first column of the first row. An empty result
                    // leaves InsertCount at its default while still reporting success.
                    response.InsertCount = Convert.ToInt32(result.FirstTable.Rows[0][0]);
                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // Both flags are set together so callers can rely on HasErrorMessage when showing
                // ErrorMessageText.
                response.HasErrorMessage = true; response.IsTransactionSuccess = false;
                response.ErrorMessageText = ex.Message;
                Logger?.Error("[MustahzarEsdegerSelectByEsGrupTransaction] ürünün eşdeğerlerine ürün notu eklenirken bir hata oluştu.", ex);
            }
            return response;
        }
    }
}
