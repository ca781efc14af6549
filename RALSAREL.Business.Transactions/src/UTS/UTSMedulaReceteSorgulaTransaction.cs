/*
 * Lists the product lines sold under a prescription identified by islem_no, shaped like UTS
 * notification rows. The query joins the prescription to its invoice's line items through
 * fatura_id, and the line items to the product master through urun_id. It returns each line's id
 * as islem_id, the product barcode, and verilen_adet as adet. These aliases are the column names
 * that the mapping into ralsarel_tbl_uts_bildirimler sees.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.UTS;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using System;
using System.Linq;
using System.Reflection;

namespace RALSAREL.Business.Transactions.UTS
{
    public class UTSMedulaReceteSorgulaTransaction : BaseBusinessTransaction
    {

        private static readonly RalsarelLogger log =
          RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as ReceteSelectWithIslemNoObjectsRequest;
            var response = new UTSBildirimListesiResponse();
            try
            {
                var connector = Data.DependencyController.Build.GetCommandExecuter(true);
                // islem_no is written without a table alias, so it must exist in only one of the
                // three joined tables; otherwise the database rejects the query as ambiguous.
                string XQuery = "SELECT " +
                                "kalem.id as islem_id " +
                                ",urun.urun_barkod as urun_barkod" +
                                ",kalem.verilen_adet as adet " +
                                "FROM ralsarel_tbl_satis_recete recete " +
                                "inner join " +
                                "ralsarel_tbl_satis_fatura_kalem kalem on " +
                                "kalem.satis_fatura_id = recete.fatura_id " +
                                "inner join " +
                                "ralsarel_tbl_mustahzar_temel urun on " +
                                "urun.urun_id = kalem.urun_id " +
                                "WHERE islem_no ='" + Convert.ToString(request.IslemNo)?.Replace("'", "''") + "'";
                var result = connector.ExecuteReaderCommand(XQuery);
                // An empty result leaves Bildirimler and IsTransactionSuccess as the response
                // object was created.
                if (result.HasValue)
                {

                    response.Bildirimler = MappingHelper
                     .MapMultipleObjectToArray<ralsarel_tbl_uts_bildirimler>(result.FirstTable).ToList();
                    response.IsTransactionSuccess = true;
                }
            }
            catch (Exception ex)

            {
                log.Error("[UTSBildirimSorgulamaTransaction] bir hata oluştur", ex);
            }
            return response;
        }
    }
}
