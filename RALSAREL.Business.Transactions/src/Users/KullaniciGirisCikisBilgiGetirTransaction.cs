/*
 * Reads the check-in and check-out times of the requesting user for a given day from
 * rpt_fun_kullanici_giris_cikis_getir. Each row of the first result table becomes one
 * GirisCikisBilgi. The list is created before the query, so it is empty rather than null when
 * nothing is found. Failures are recorded through SystemHelpers.SaveExceptionLog before the
 * response is marked unsuccessful.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Kullanici;
using System;
using System.Data;
using System.Collections.Generic;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Users
{
    public class KullaniciGirisCikisBilgiGetirTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            KullaniciGirisCikisBilgiRequest request = requestMessage as KullaniciGirisCikisBilgiRequest;
            KullaniciGirisCikisBilgiResponse response = new KullaniciGirisCikisBilgiResponse();
            response.GirisCikisBilgi = new List<GirisCikisBilgi>();

            var executer = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag bag = new ParameterBag();
                // With a null request, either another type or none passed, no parameters are added
                // and the function is called with an empty bag.
                if (request != null)
                {
                    bag.AddNewParameter("_log_tarihi", request.IslemTarihi);
                    bag.AddNewParameter("_log_user", request.RequestUser.UserId);
                }

                var result = executer.ExecuteSpReader("rpt_fun_kullanici_giris_cikis_getir", bag);
                if (result.HasValue)
                {
                    if (result.HasValue)
                    {
                        // The stored values must already be TimeSpan, DateTime and decimal objects
                        // for Field<T> to read them. A NULL in any column throws, which ends the
                        // loop and goes to the catch.
                        foreach (System.Data.DataRow row in result.FirstTable.Rows)
                        {
                            response.GirisCikisBilgi.Add(new GirisCikisBilgi
                            {
                                CikisSaat = row.Field<TimeSpan>("cikis_saat"),
                                GirisSaat = row.Field<TimeSpan>("giris_saat"),
                                Tarih = row.Field<DateTime>("tarih"),
                                Toplam = row.Field<decimal>("toplam_saat")
                            });
                        }
                    }
                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                SystemHelpers.SaveExceptionLog(ex);
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
