/*
 * Sends an optional activation date to fun_mustahzar_temel_set_tarihe_gore_satis_aktiflik as
 * day/month/year text. Success is reported only when the call completes without throwing.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Globalization;

namespace RALSAREL.Business.Transactions.Common.Mustahzar
{
    public class MustahzarTariheGoreAktiflikAyarlaTransaction : BaseBusinessTransaction
    {
        private const string CS_AKTIFLIK_TARIH_PNAME = "_aktiflik_tarih";
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as MustahzarSatisTariheGoreAktiflikAyarlaRequest;
            MustahzarSatisTariheGoreAktiflikAyarlaResponse response = new MustahzarSatisTariheGoreAktiflikAyarlaResponse();
            response.IsTransactionSuccess = false;

            var Executer = @RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                ParameterBag parameterBag = new ParameterBag();
                // A missing date goes through as null. Otherwise it is formatted with the
                // invariant culture, which keeps "/" as the separator whatever the server locale,
                // giving two-digit day, two-digit month and four-digit year.
                parameterBag.AddNewParameter(CS_AKTIFLIK_TARIH_PNAME, request.AktiflikTarih == null ? (object)null : request.AktiflikTarih.Value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture));
                // No result is read. Any exception is swallowed below, and IsTransactionSuccess
                // keeps the false set at the start.
                Executer.ExecuteSpNonReader("fun_mustahzar_temel_set_tarihe_gore_satis_aktiflik", parameterBag);
                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
            }
            
            return response;
        }
    }
}
