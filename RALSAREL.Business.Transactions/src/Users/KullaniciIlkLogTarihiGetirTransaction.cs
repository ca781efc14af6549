/*
 * Fetches a date for the requesting user from fun_kullanici_giris_tarih_getir and returns it as
 * KullaniciGirisTarih. The first row is expected to carry a return_value column of a date type.
 * Exceptions are written to the exception log before the response is marked failed.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Kullanici;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Data;

using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBBases;

namespace RALSAREL.Business.Transactions.Users
{
    public class KullaniciIlkLogTarihiGetirTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var request = requestMessage as KullaniciIlkGirisBilgiGetirRequest;
            var response = new KullaniciIlkGirisBilgiGetirResponse();
            ICommandExecuter command = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                #region Parameter Settings
             
                ParameterBag paramBag = new ParameterBag();
                paramBag.AddNewParameter("_id", request.RequestUser.UserId);
                #endregion
                var result = command.ExecuteSpReader("fun_kullanici_giris_tarih_getir", paramBag);
                if(result.HasValue)
                {

                    // Field<DateTime> throws when return_value is DBNull, so a null date ends in
                    // the catch and a failed response rather than a default date.
                    response.KullaniciGirisTarih = result.FirstTable.Rows[0].Field<DateTime>("return_value");
                }
                // Without a value, KullaniciGirisTarih keeps its default and success is still
                // reported.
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
