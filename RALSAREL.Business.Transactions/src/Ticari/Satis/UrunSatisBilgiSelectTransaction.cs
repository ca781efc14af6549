/*
 * Returns sales records for one product by calling "fun_urun_satis_bilgi_select". The product id,
 * trade number and serial number come from the request's QR code, along with an IsQR flag and a
 * date range. Returned rows are mapped into a list of UrunSatisBilgi. Errors are written to the
 * class logger instead of the exception log used elsewhere.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.StaticData.CariSelect;
using RALSAREL.Common.StaticData.CariSelect.Objects;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System.Reflection;
using System.Linq;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Common.StaticData;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class UrunSatisBilgiSelectTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// One static logger is shared by all instances, named after the declaring type.
        /// </summary>
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            UrunSatisBilgiSelectRequest req = RequestMessage as UrunSatisBilgiSelectRequest;
            UrunSatisBilgiSelectResponse resp = new UrunSatisBilgiSelectResponse();

            ICommandExecuter comExe = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag pSelect = new ParameterBag();
                pSelect.AddNewParameter("_urun_id", req.QrKod.urun_id);
                pSelect.AddNewParameter("_global_ticaret_numarasi", req.QrKod.global_ticaret_numarasi);
                pSelect.AddNewParameter("_seri_numarasi", req.QrKod.seri_numarasi);
                // IsQR is passed as "_is_qr" alongside all three QR fields; the procedure decides
                // which fields it filters on.
                pSelect.AddNewParameter("_is_qr", req.IsQR);
                pSelect.AddNewParameter("start_date", req.StartDate);
                pSelect.AddNewParameter("end_date", req.EndDate);
                ResultBag resultData = comExe.ExecuteSpReader("fun_urun_satis_bilgi_select", pSelect);

                if (resultData.HasValue)
                {
                    resp.UrunSatisBilgiList = MappingHelper.MapMultipleObjectToArray<UrunSatisBilgi>(resultData.FirstTable).ToList();
                }

                // Success is set even when no rows are returned, in which case UrunSatisBilgiList
                // keeps its default.
                resp.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                resp.IsTransactionSuccess = false;

                // Only the logger records the error; the response carries just the failed flag and
                // no message.
                log.Error("[UrunSatisBilgiSelectTransaction] bir hata oluştu.", ex);
            }

            return resp;
        }
    }
}
