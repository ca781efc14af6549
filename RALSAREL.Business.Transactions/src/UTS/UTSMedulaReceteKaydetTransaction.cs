/*
 * Recomputes the termination state of the sales prescription rows that share a given islem_no. The
 * existing row is read and mapped, SonlandirmaDurumHesapla is called on it with the requested
 * SonlandirmaDurum, and the result is written to sonlandirilma_durum. If no row matches, nothing
 * is written and the success flag is not set.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.Extensions;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using System;
using System.Reflection;

namespace RALSAREL.Business.Transactions.UTS
{
    public class UTSMedulaReceteKaydetTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger log =
          RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as ReceteSelectWithIslemNoObjectsRequest;
            var response = new BaseBusinessResponse();
            try
            {
                var connector = Data.DependencyController.Build.GetCommandExecuter(true);
                var islemNo = Convert.ToString(request.IslemNo)?.Replace("'", "''");
                string XQuery = "Select * from ralsarel_tbl_satis_recete where ralsarel_tbl_satis_recete.islem_no= '" +
                    islemNo + "'";
                var result = connector.ExecuteReaderCommand(XQuery);
                if (result.HasValue)
                {
                    // Only the first row is read. If several rows share this islem_no, all of them
                    // still receive the value computed from that first one, because the update
                    // filters by islem_no alone.
                    var sonlandirmaDurum = MappingHelper.MapSingleObject<ralsarel_tbl_satis_recete>(result.FirstTable.Rows[0])
                                                        .SonlandirmaDurumHesapla(request.SonlandirmaDurum);

                    // The computed value is placed into the SQL without quotes, so its string form
                    // must be a valid SQL literal on its own.
                    XQuery = $"Update ralsarel_tbl_satis_recete set sonlandirilma_durum = {sonlandirmaDurum} where ralsarel_tbl_satis_recete.islem_no ='{islemNo}'";
                    connector.ExecuteReaderCommand(XQuery);
                    response.IsTransactionSuccess = true;

                }
            }
            catch (Exception ex)

            {
                log.Error("[UTSMedulaReceteKaydetTransaction] bir hata oluştur", ex);
            }
            return response;
        }
    }
}
