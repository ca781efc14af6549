/*
 * Reads the ralsarel_tbl_hasta_rapor_tani rows for a given HastaId, SgkKodu and RaporuNo through
 * fun_hasta_rapor_tani_info_select_by_rapor_info. The work follows the same path as the doktor
 * lookup: the three request values are bound, the first table is mapped into
 * HastaRaporTaniListesi, and no rows yields an empty list. Exceptions inside the try block are
 * logged and turn IsTransactionSuccess to false.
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
    public class MedulaRaporTaniInfoSelectByHastaIdTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Per-instance logger keyed on this class's type.
        /// </summary>
        private RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var castedRequestMessage = RequestMessage as RaporTaniInfoRequest;

            var response = new RaporTaniInfoResponse();

            // Taken outside the try block, so a failure to build the executer propagates to the
            // caller instead of being logged here.
            ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag parameters = new ParameterBag();

                parameters.AddNewParameter("_hasta_id", castedRequestMessage.HastaId, false);
                parameters.AddNewParameter("_sgk_kodu", castedRequestMessage.SgkKodu, false);
                parameters.AddNewParameter("_rapor_no", castedRequestMessage.RaporuNo, false);
               
                ResultBag resultBag = executer.ExecuteSpReader("fun_hasta_rapor_tani_info_select_by_rapor_info", parameters);

                // Only the first result table is read. The else branch makes sure a successful
                // response always has a list to iterate.
                if (resultBag.HasValue)
                {
                    response.HastaRaporTaniListesi = MappingHelper.MapMultipleObject<ralsarel_tbl_hasta_rapor_tani>(resultBag.FirstTable);
                }
                else
                {
                    response.HastaRaporTaniListesi = new System.Collections.Generic.List<ralsarel_tbl_hasta_rapor_tani>();
                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // HastaRaporTaniListesi is not set on this path, so callers must test
                // IsTransactionSuccess before using it.
                response.IsTransactionSuccess = false;
                log.Error("[MedulaRaporTaniInfoSelectByHastaIdTransaction]: Hastanın raporuna ait tanı bilgileri alınırken bir hata ile karşılaşıldı. ", ex);
            }
            return response;
        }
    }
}
