/*
 * Searches takas fatura records by several filters. Takas type, eczane id, the mutabik flag, a
 * start and end date, urun id and UTS info all go to fun_takas_fatura_selectbyfilter. The first
 * result table is mapped to an array of ralsarel_view_takas_fatura, and any exception yields
 * IsTransactionSuccess false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Takas;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Takas
{
    public class TakasSelectByFilterTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            TakasSelectByFilterRequest CurrentRequest = RequestMessage as TakasSelectByFilterRequest;
            TakasSelectByFilterResponse CurrentResponse = new TakasSelectByFilterResponse();

            // Unlike the SMS transactions, this one never reuses an executer from the request;
            // every call gets its own from DependencyController.
            var Executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(IsCommand: true);

            try
            {
                ParameterBag TakasParameters = new ParameterBag();

                // Each of the seven filters is always added, whatever its value, and the C# side
                // does no filtering of its own.
                TakasParameters.AddNewParameter(@"_takas_tipi", CurrentRequest.TakasTipi);
                TakasParameters.AddNewParameter(@"_eczane_id", CurrentRequest.EczaneId);
                TakasParameters.AddNewParameter(@"_mutabik", CurrentRequest.MutabikGoster);
                TakasParameters.AddNewParameter(@"_baslangic_tarihi", CurrentRequest.BaslangicTarihi);
                TakasParameters.AddNewParameter(@"_bitis_tarihi", CurrentRequest.BitisTarihi);
                TakasParameters.AddNewParameter(@"_urun_id", CurrentRequest.UrunId);
                TakasParameters.AddNewParameter(@"_uts_bilgi", CurrentRequest.UtsBilgi);
                

                var result = Executer.ExecuteSpReader(RALSAREL.Common.Constants.SPNames.fun_takas_fatura_selectbyfilter, TakasParameters);

                // The flag is set ahead of the mapping, so an exception during mapping still
                // reaches the catch and sets it back to false.
                CurrentResponse.IsTransactionSuccess = true;
                
                if (result.HasValue)
                {
                    // TakasList receives the mapped array directly; when no data comes back, it
                    // stays unset.
                    CurrentResponse.TakasList =  MappingHelper.MapMultipleObjectToArray<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_view_takas_fatura>(result.FirstTable);
                }
            }
            catch (Exception)
            {
                CurrentResponse.IsTransactionSuccess = false;
            }

            return CurrentResponse;
        }
    }
}
