/*
 * Asks fun_genel_gider_aktarim_kontrol whether a quantity of a product can be transferred for an
 * invoice. FaturaId, UrunId and UrunAdet are passed as _fatura_id, _urun_id and _urun_adet, and
 * the first cell of the result is read as a boolean into IsAvailable. Unlike the id selects, an
 * empty result counts as a failure.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
    public class GenelGiderAktarimStokKontrolTransaction : BaseBusinessTransaction
    {
        #region Constans

        private const string CS_FATURA_ID = "_fatura_id";
        private const string CS_URUN_ID = "_urun_id";
        private const string CS_URUN_ADET = "_urun_adet";

        #endregion

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as GenelGiderAktarimStokKontrolRequest;
            var response = new GenelGiderAktarimStokKontrolResponse();

            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(isReadCommandExecuter: true);
            try
            {
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter(CS_FATURA_ID, request.FaturaId);
                parameters.AddNewParameter(CS_URUN_ID, request.UrunId);
                parameters.AddNewParameter(CS_URUN_ADET, request.UrunAdet);
                var resultBag = commandExecuter.ExecuteSpReader("fun_genel_gider_aktarim_kontrol", parameters);
                if (resultBag.HasValue)
                {
                    bool isAvailable;
                    // The cell text is parsed case-insensitively as True or False. Any other text,
                    // such as "1", leaves isAvailable false while the transaction still reports
                    // success.
                    bool.TryParse(resultBag.FirstTable.Rows[0][0].ToString(), out isAvailable);
                    response.IsAvailable = isAvailable;
                    response.IsTransactionSuccess = true;
                }
                else
                {
                    response.IsTransactionSuccess = false;
                }
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
