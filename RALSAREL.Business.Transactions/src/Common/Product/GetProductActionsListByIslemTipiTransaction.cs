/*
 * Lists product movements for a set of product ids, one operation type and a date by calling
 * fun_urun_hareket_by_islem_tipi_list and mapping the rows to EnvanterOzet. Parameters are built
 * before the try, and database errors are logged and turned into a failed response.
 */
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using System;
using RALSAREL.Common.Objects.Logs;
namespace RALSAREL.Business.Transactions.Common.Product
{
    public class GetProductActionsListByIslemTipiTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// The class has one logger, named after the declaring type that reflection finds at type
        /// initialization.
        /// </summary>
        static readonly RalsarelLogger log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as GetProductActionsListByIslemTipiAndTarihRequest;
            GetDateBaseProductActionsListResponse output = new GetDateBaseProductActionsListResponse();
            ICommandExecuter dal = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            // These lines sit outside the try, so a null or mismatched request throws a
            // NullReferenceException to the caller instead of returning a failed response.
            ParameterBag prms = new ParameterBag();
            prms.AddNewParameter("_urun_id_list", request.UrunIdList);
            prms.AddNewParameter("_islem_tipi", request.IslemTipi);
            prms.AddNewParameter("_islem_tarihi", request.BaslangicTarih);
            try
            {
                var wordsListt = dal.ExecuteSpReader("fun_urun_hareket_by_islem_tipi_list", prms);
                output.IsTransactionSuccess = true;
                if (wordsListt.HasValue)
                {
                    output.UrunHareketler = MappingHelper.MapMultipleObject<EnvanterOzet>(wordsListt.FirstTable);
                }
                else
                {
                    // An empty list rather than null comes back when the routine returns nothing,
                    // so callers can iterate UrunHareketler on any successful response.
                    output.UrunHareketler = new System.Collections.Generic.List<EnvanterOzet>();
                }

            }
            catch (Exception ex)
            {
                output.IsTransactionSuccess = false;
                log.Error("[GetProductActionsListByIslemTipiTransaction] işlem tipi ve tarihe göre ürün hareketleri sorgulanırken bir hata ile karşılaşıldı. ", ex);
            }
            return output;
        }

    }
}
