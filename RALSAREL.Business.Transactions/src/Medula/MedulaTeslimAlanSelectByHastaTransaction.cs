/*
 * Returns the people recorded as receiving prescriptions for one patient id, mapped as HastaInfo
 * items into HastaBilgisiListesi from fun_medula_recete_teslim_alan_select_by_hasta. Unlike the
 * other Medula transactions, it logs any exception before reporting failure.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Linq;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Medula
{
    public class MedulaTeslimAlanSelectByHastaTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// A single static logger is tied to this class's type, because DeclaringType of the static
        /// initializer is the class itself.
        /// </summary>
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as ObjectSelectByIdRequest;
            var response = new HastaInfoListResponse();

            try
            {
                var executer = Data.DependencyController.Build.GetCommandExecuter();
                var paramBag = new ParameterBag();

                paramBag.AddNewParameter("_hasta_id", request.id);

                var result = executer.ExecuteSpReader("fun_medula_recete_teslim_alan_select_by_hasta", paramBag);

                // Success and the list are set only when a result came back; otherwise neither is
                // set here, and both keep the values the response started with.
                if (result.HasValue)
                {
                    response.IsTransactionSuccess = true;
                    response.HastaBilgisiListesi = MappingHelper.MapMultipleObjectToCollection<RALSAREL.Common.BusinessMessages.HastaInfo>(result.FirstTable).ToList();
                }
            }
            catch (Exception ex)
            {
                log.Error("[MedulaTeslimAlanSelectByHastaTransaction]: reçeteyi teslim alan kişi bilgileri sorgulanırken bir hata ile karşılaşıldı. ", ex);
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
