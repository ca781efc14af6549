/*
 * Loads the main record of the requesting user. The user id from the request goes to the stored
 * function fun_kullanicilar_selectbyid, and the first row of the first result table is mapped onto
 * a ralsarel_tbl_kullanicilar object. The response is returned in every case, and
 * IsTransactionSuccess tells whether the query and the mapping finished without an exception.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.BusinessMessages.Kullanici;

namespace RALSAREL.Business.Transactions.Users
{
    public class KullaniciAnaBilgiGetirTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest requestMessage = null)
        {
            KullaniciAnaBilgiRequest request = requestMessage as KullaniciAnaBilgiRequest;
            KullaniciAnaBilgiResponse dResponse = new KullaniciAnaBilgiResponse();

            var executer = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag paramBag = new ParameterBag();
                // The id comes from RequestUser on the request. A request of another type makes
                // the as-cast yield null, and the exception that follows lands in the catch.
                paramBag.AddNewParameter("_id", request.RequestUser.UserId);
                var result = executer.ExecuteSpReader("fun_kullanicilar_selectbyid", paramBag);

                if (result.HasValue)
                {
                    // Only row 0 is mapped. When HasValue is false, KullaniciBilgi stays unset but
                    // the call still counts as a success.
                    dResponse.KullaniciBilgi = result.FirstTable.Rows[0].MapSingleObject<ralsarel_tbl_kullanicilar>();
                }

                dResponse.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                dResponse.IsTransactionSuccess = false;
            }
            return dResponse;
        }
    }
}
