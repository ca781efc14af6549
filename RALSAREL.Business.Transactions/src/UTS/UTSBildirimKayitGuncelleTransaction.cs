/*
 * Moves existing UTS notification rows from one operation id to another. Every row whose islem_id
 * equals the old id and whose islem_tipi matches gets the new id. The SQL text is assembled inline
 * and run through the command executer. Success only means no exception was raised, because the
 * number of affected rows is never read.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers.Extensions;
using RALSAREL.Common.Objects.BusinessMessages.UTS;
using RALSAREL.Common.Objects.Logs;
using System;
using System.Reflection;

namespace RALSAREL.Business.Transactions.UTS
{
    public class UTSBildirimKayitGuncelleTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger log =
        RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as UTSBildirimBildirimGuncelleRequest;
            var response = new ObjectUpdateResponse();
            try
            {

                var connector = Data.DependencyController.Build.GetCommandExecuter(true);

                // Doubling each single quote keeps a value inside its SQL string literal; for
                // example, ab'c is written as ab''c. The ?. guards against a null conversion
                // result.
                var yeniIslemId = Convert.ToString(request.yeni_islem_id)?.Replace("'", "''");
                var eskiIslemId = Convert.ToString(request.eski_islem_id)?.Replace("'", "''");
                var islemTipi = Convert.ToString(request.islem_tipi)?.Replace("'", "''");
                string XQuery = $"UPDATE ralsarel_tbl_uts_bildirimler SET islem_id = '{yeniIslemId}' WHERE islem_id ='{eskiIslemId}' and islem_tipi ='{islemTipi}'; ";
                connector.ExecuteReaderCommand(XQuery);
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)

            {
                log.Error("[UTSBildirimKayitGuncelleTransaction] bir hata oluştur", ex);
                response.IsTransactionSuccess = false;

            }
            return response;

        }
    }
}
