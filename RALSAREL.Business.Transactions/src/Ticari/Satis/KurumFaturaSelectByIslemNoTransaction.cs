/*
 * Looks up one ralsarel_view_kurum_fatura by request.IslemNo through
 * fun_kurum_fatura_view_select_by_islem_no and places the first row on KurumFaturaBilgisi. Finding
 * no row still counts as success, with the field unset. An exception marks failure and is written
 * to the class logger.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;
using System;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class KurumFaturaSelectByIslemNoTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Inside a static field initializer, the current method is the type initializer, so
        /// DeclaringType resolves to this class and one logger is shared by all instances.
        /// </summary>
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as KurumFaturaSelectRequest;
            var response = new KurumFaturaSelectResponse();
            ICommandExecuter commandExecuter = Build.GetCommandExecuter();
            try
            {
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter("_islem_no", request.IslemNo);

                var result = commandExecuter.ExecuteSpReader("fun_kurum_fatura_view_select_by_islem_no", parameters);

                if (result.HasValue)
                {
                    // Rows beyond the first are ignored.
                    response.KurumFaturaBilgisi = MappingHelper.MapSingleObject<ralsarel_view_kurum_fatura>(result.FirstTable.Rows[0]);
                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
                log.Error("[KurumFaturaSelectByIslemNoTransaction] işlem numarasına göre kurum fatura bilgileri sorgulanırken bir hata ile karşılaşıldı.", ex);
            }
            return response;
        }

    }
}
