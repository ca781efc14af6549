/*
 * Runs rpt_fun_stok_eksik_analiz with six values copied unchanged from the request, including the
 * analysis date range and FirmaId. The first table is mapped to StokAnaliz rows on StokAnalizList.
 * Any exception is caught and reported as IsTransactionSuccess false, without logging.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.Helpers;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Reports.Envanter
{
    public class StokAlimKontrolTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A request of another type becomes null here. Reading its first property then throws
            // inside the try and yields IsTransactionSuccess false.
            var requestMessage = RequestMessage as StokAlimKontrolTransactionRequest;
            var response = new StokAlimKontrolTransactionResponse();
            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameters = new ParameterBag();
                parameters.AddNewParameter("_baslangic_tarihi", requestMessage.AnalizBaslangicTarih);
                parameters.AddNewParameter("_bitis_tarihi", requestMessage.AnalizBitisTarih);
                parameters.AddNewParameter("_stok_gun_adet", requestMessage.StokGunSayisi);
                parameters.AddNewParameter("_stok_miktari", requestMessage.StokMiktari);
                parameters.AddNewParameter("_hareket_gun_adet", requestMessage.HareketGun);
                parameters.AddNewParameter("_firma_id", requestMessage.FirmaId);
                var result = commandExecuter.ExecuteSpReader("rpt_fun_stok_eksik_analiz", parameters);
                // Success is set only together with the list, so a call without a value leaves
                // IsTransactionSuccess at the response's default and StokAnalizList unassigned.
                if (result.HasValue)
                {
                    response.IsTransactionSuccess = true;
                    response.StokAnalizList = MappingHelper.MapMultipleObject<StokAnaliz>(result.FirstTable);
                }
            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
