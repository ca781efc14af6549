/*
 * Updates the requesting user's password, name, surname, phone, mobile number and address through
 * fun_kullanicilar_update. The id comes from the request's RequestUser, so the record changed is
 * the one for the user making the request. Success means only that the call returned without
 * throwing.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.BusinessMessages.Kullanici;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.Users
{
    public class KullaniciBilgiGuncelleTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var request = requestMessage as KullaniciBilgiGuncelleRequest;
            var response = new KullaniciBilgiGuncelleResponse();
            ICommandExecuter command = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                #region Parameter Settings
             
                ParameterBag paramBag = new ParameterBag();
                // Every value is sent as given, including nulls or empty strings, so a blank Sifre
                // is passed like any other value.
                paramBag.AddNewParameter("_id", request.RequestUser.UserId);
                paramBag.AddNewParameter("_kullanici_sifre", request.Sifre);
                paramBag.AddNewParameter("_adi", request.Adi);
                paramBag.AddNewParameter("_soyadi", request.Soyadi);
                paramBag.AddNewParameter("_telefon", request.Telefon);
                paramBag.AddNewParameter("_gsm", request.GsmNo);
                paramBag.AddNewParameter("_adres", request.Adres);
                #endregion
                // The non-reader call is used because nothing is read back.
                command.ExecuteSpNonReader("fun_kullanicilar_update", paramBag);

                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
