/*
 * Reads the ralsarel_tbl_hasta_rapor_doktor rows that match a HastaId, SgkKodu and RaporuNo by
 * calling fun_hasta_rapor_doktor_info_select_by_rapor_info with those three values. The first
 * result table is mapped into HastaRaporDoktorListesi, and a result with no rows gives an empty
 * list instead of leaving it unset. Errors are logged through the class's own RalsarelLogger and
 * reach the caller only as IsTransactionSuccess false.
 */
using RALSAREL.Common.Helpers;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Objects.DataBaseTypes.CustomTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Medula
{
    public class MedulaRaporDoktorInfoSelectByHastaIdTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Logger named after the declaring type. Because this is an instance field, each
        /// transaction object calls GetLogger when it is created.
        /// </summary>
        private RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var castedRequestMessage = RequestMessage as RaporDoktorInfoRequest;

            var response = new RaporDoktorInfoResponse();

            // The executer is obtained before the try block, so an exception from
            // GetCommandExecuter is not caught here and leaves the method.
            ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag parameters = new ParameterBag();

                parameters.AddNewParameter("_hasta_id", castedRequestMessage.HastaId, false);
                parameters.AddNewParameter("_sgk_kodu", castedRequestMessage.SgkKodu, false);
                parameters.AddNewParameter("_rapor_no", castedRequestMessage.RaporuNo, false);
               
                ResultBag resultBag = executer.ExecuteSpReader("fun_hasta_rapor_doktor_info_select_by_rapor_info", parameters);

                // On the success path both branches assign HastaRaporDoktorListesi; the else
                // branch supplies an empty list when there are no rows.
                if (resultBag.HasValue)
                {
                    response.HastaRaporDoktorListesi = MappingHelper.MapMultipleObject<ralsarel_tbl_hasta_rapor_doktor>(resultBag.FirstTable);
                }
                else
                {
                    response.HastaRaporDoktorListesi = new System.Collections.Generic.List<ralsarel_tbl_hasta_rapor_doktor>();
                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
                log.Error("[MedulaRaporDoktorInfoSelectByHastaIdTransaction]: Hastanın raporuna ait doktor bilgileri alınırken bir hata ile karşılaşıldı. ", ex);
            }
            return response;
        }
    }
}
