/*
 * Fetches sales figures for one kofre by calling "fun_kofre_satis_bilgi" with a date range, the
 * kofre id and a report type. Each returned row is mapped into a typ_kofre_satis_bilgi array on
 * the response.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Ticari.Kofre;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.Ticari.Satis.Kofre
{
    public class KofreOzetBilgiSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            KofreOzetBilgiRequest request = requestMessage as KofreOzetBilgiRequest;

            // KofreId is copied into the response before the query runs, so it is returned even if
            // the query fails.
            KofreOzetBilgiResponse response = new KofreOzetBilgiResponse()
            {
                KofreId = request.KofreId
            };

            ICommandExecuter comExe = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {

                ParameterBag pOzet = new ParameterBag();
                pOzet.AddNewParameter("_baslangic_tarihi", request.BaslangicTarihi);
                pOzet.AddNewParameter("_bitis_tarihi", request.BitisTarihi);
                pOzet.AddNewParameter("_kofre_id", request.KofreId);
                // RaporTipi is passed as "_ozet_tipi", and the procedure uses it to decide how the
                // sales in the range are summarised.
                pOzet.AddNewParameter("_ozet_tipi", request.RaporTipi);

                ResultBag selectResult = comExe.ExecuteSpReader("fun_kofre_satis_bilgi", pOzet);

                if (selectResult.HasValue)
                {
                    response.KofreSatisBilgi = MappingHelper.MapMultipleObjectToArray<typ_kofre_satis_bilgi>(selectResult.FirstTable);
                }

                // Success does not depend on rows being returned; an empty result leaves
                // KofreSatisBilgi at its default.
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                SystemHelpers.SaveExceptionLog(ex,"");
                response.IsTransactionSuccess = false;

            }
            return response;
        }
    }
}
