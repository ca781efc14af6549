/*
 * Sends ProvizyonKodlar, ProvizyonKullaniciAdlari and ProvizyonSifreleri from the request to one
 * database update function through the executer from GetUserCheckExecuter, and reports only
 * whether that call threw.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Provizyon;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Provizyon.Mediclaim
{
    public class MediclaimKullaniciBilgileriUpdateTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // There is no null check; a wrong request type makes the first Request access throw
            // inside the try, which the catch turns into a failed response.
            MediclaimKullaniciBilgileriUpdateRequest Request = RequestMessage as MediclaimKullaniciBilgileriUpdateRequest;

            MediclaimKullaniciBilgileriUpdateResponse Response = new MediclaimKullaniciBilgileriUpdateResponse();

            var PSQLCommander = Data.DependencyController.Build.GetUserCheckExecuter();
            try
            {
                ParameterBag Parameters = new ParameterBag();


                Parameters.AddNewParameter("_provizyon_kodlar", Request.ProvizyonKodlar, false);
                Parameters.AddNewParameter("_provizyon_kullanici_adlari", Request.ProvizyonKullaniciAdlari, false);
                Parameters.AddNewParameter("_provizyon_sifreleri", Request.ProvizyonSifreleri, false);

                // The reader's result is discarded, so success means only that no exception was
                // thrown.
                PSQLCommander.ExecuteSpReader("fun_provizyon_kullanici_bilgileri_update", Parameters);

                Response.IsTransactionSuccess = true;
            }
            catch
            {
                Response.IsTransactionSuccess = false;
            }

            return Response;
        }


    }
}
