/*
 * Reads sales totals for one kofre over fixed recent periods by calling
 * "fun_kofre_donemlik_satis_bilgi" with the kofre id. The first returned row is copied into the
 * last-week, last-two-weeks, last-month and last-six-months fields of the response. If the request
 * is null, nothing is queried and the response is returned as constructed.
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
    public class KofreDonemlikOzetBilgiSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            KofreDonemlikOzetBilgiRequest request = requestMessage as KofreDonemlikOzetBilgiRequest;

            KofreDonemlikOzetBilgiResponse response = new KofreDonemlikOzetBilgiResponse();

            ICommandExecuter comExe = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {

                ParameterBag pPeriotData = new ParameterBag();
                if (request != null)
                {
                    pPeriotData.AddNewParameter("_kofre_id", request.KofreId);

                    // The procedure takes only the kofre id and works out the period windows
                    // itself.
                    ResultBag selectResult = comExe.ExecuteSpReader("fun_kofre_donemlik_satis_bilgi", pPeriotData);

                    #region Donemlik Satis Hesaplama

                    if (selectResult.HasValue)
                    {
                        // Only Rows[0] is read, so the procedure is expected to return a single
                        // summary row.
                        typ_kofre_donemlik_satis_bilgi pSbilgi = MappingHelper.MapSingleObject<typ_kofre_donemlik_satis_bilgi>(selectResult.FirstTable.Rows[0]);
                        response.SonHaftaSatis = pSbilgi.son_hafta_satislar;
                        response.SonIkiHaftaSatis = pSbilgi.son_iki_hafta_satislar;
                        response.SonAySatis = pSbilgi.son_ay_satislar;
                        response.SonAltiAySatis = pSbilgi.son_alti_ay_satislar;
                    }

                    // Success is set even when the result has no value, in which case all four
                    // totals keep their defaults.
                    response.IsTransactionSuccess = true;
                    #endregion
                }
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
