/*
 * Stores a user's picture, sent as a Base64 string, through fun_kullanicilar_resim_update and
 * echoes the same string back on success. The id comes from the request's KullaniciId rather than
 * the requesting user, so whichever id is given is the one updated.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.BusinessMessages.Kullanici;
using RALSAREL.Common.StaticData.Session;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.Users
{
    public class KullaniciResimGuncelleTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var request = requestMessage as KullaniciResimGuncelleRequest;
            var response = new KullaniciResimGuncelleResponse();
            ICommandExecuter command = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                #region Parameter Settings
                ParameterBag paramBag = new ParameterBag();
                paramBag.AddNewParameter("_id", request.KullaniciId);
                paramBag.AddNewParameter("_resim", request.Base64Image);
               
                #endregion
                // The non-reader call is used because nothing is read back.
                command.ExecuteSpNonReader("fun_kullanicilar_resim_update", paramBag);

                response.IsTransactionSuccess = true;
                // The echoed image is the request's own string, not a value read from the
                // database.
                response.Base64Image = request.Base64Image;
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
