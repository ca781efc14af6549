/*
 * Passes a sales-filter on/off flag and a date range from the request to
 * fun_mustahzar_temel_set_satis_aktiflik, and reports success only if the call completes without
 * throwing.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Common.Mustahzar
{
    public class MustahzarSatisAktiflikAyarlaTransaction: BaseBusinessTransaction
    {
        /// <summary>
        /// These strings must match the stored function's parameter names exactly, including the
        /// leading underscore.
        /// </summary>
        private const string CS_AKTIFLIK_DURUM_PNAME = "_aktiflik_durum";
        private const string CS_AKTIFLIK_ARALIK_PNAME = "_aktiflik_aralik";
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as MustahzarSatisAktiflikAyarlaRequest;
            MustahzarSatisAktiflikAyarlaResponse response = new MustahzarSatisAktiflikAyarlaResponse();
            // Starts as false. Only a completed database call sets it true, and the empty catch
            // leaves it false.
            response.IsTransactionSuccess = false;

            var Executer = @RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter(CS_AKTIFLIK_DURUM_PNAME, request.SatisFiltrelemeAktif);
                parameterBag.AddNewParameter(CS_AKTIFLIK_ARALIK_PNAME, request.SatisFiltrelemeTarih);
                // This runs as a non-reader call, so nothing the function returns is read. Success
                // only means no exception was raised.
                Executer.ExecuteSpNonReader("fun_mustahzar_temel_set_satis_aktiflik", parameterBag);
                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
            }
            return response;
        }
    }
}
