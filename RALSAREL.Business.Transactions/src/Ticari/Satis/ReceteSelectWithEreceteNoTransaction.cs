/*
 * Looks up one sold prescription by its e-prescription number through the stored procedure
 * fun_satis_recete_select_by_erecete_no and maps the first returned row onto the response. A query
 * that completes counts as success whether or not a row came back. ReceteMevcut is set to true
 * only when a row was found, so callers must check it before reading SatisRecete.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class ReceteSelectWithEreceteNoTransaction : BaseBusinessTransaction
    {
        #region override methods

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // gelen mesaj tipi casting edilir.
            var receteSelectWIthIslemNoRequest = RequestMessage as ReceteSelectWithIslemNoObjectsRequest;
            // response oluşturulur.
            var receteSelectWithIslemNoResponse = new ReceteSelectWithIslemNoObjectsResponse();
            // command executer oluşturulur.
            var commandExecutor = Build.GetCommandExecuter(true);
            // Only the first row of the first table is mapped, and any further rows are ignored; a
            // request of the wrong type is null here, and the exception it causes ends in the
            // catch below.
            try
            {
                // database e gönderilecek prametreler set edilir.
                var parameterBag = new ParameterBag();
                // The request type is shared with the lookup by transaction number, so the
                // e-prescription number travels in IslemNo and is bound to _erecete_no.
                parameterBag.AddNewParameter("_erecete_no", receteSelectWIthIslemNoRequest.IslemNo);
                // sp çalıştırılır.
                var result = commandExecutor.ExecuteSpReader("fun_satis_recete_select_by_erecete_no", parameterBag);
                // sonuç boş değilse
                if (result.HasValue)
                {
                    // dönen sonuç maplenir.
                    var satisRecete = MappingHelper.MapSingleObject<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_satis_recete>(result.FirstTable.Rows[0]);
                    // response doldurulur.
                    receteSelectWithIslemNoResponse.SatisRecete = satisRecete;
                    // recet mevcut bilgisi doldurulur.
                    receteSelectWithIslemNoResponse.ReceteMevcut = true;
                }
                // transaction'ın başarılı olduğu set edilir.
                receteSelectWithIslemNoResponse.IsTransactionSuccess = true;
            }
            catch
            {
                // transaction'ın başarısız olduğu set edilir.
                receteSelectWithIslemNoResponse.IsTransactionSuccess = false;
            }
            // On failure SatisRecete and ReceteMevcut keep their initial values, so
            // IsTransactionSuccess should be read first.
            return receteSelectWithIslemNoResponse;
        }

        #endregion
    }
}
