/*
 * Reads rows from fun_rpt_fiyat_degisim, filtered by the request's date range, FiyatTuru, FirmaId,
 * UrunId and the SadeceStoktakiler flag. It returns them as an array of
 * ralsarel_view_fiyat_degisim on FiyatDegisimList. Any exception inside the try, including one
 * from a request of another type, which the cast makes null, becomes IsTransactionSuccess false.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Reports.Envanter;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Reports.Envanter
{
    public class UrunEnvanterFiyatDegisimSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {

            var requestMessage = RequestMessage as UrunEnvanterFiyatDegisimRequest;
            var response = new UrunEnvanterFiyatDegisimResponse();

            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameters = new ParameterBag();
                parameters.AddNewParameter("_baslangic", requestMessage.TarihBaslangic);
                parameters.AddNewParameter("_bitis", requestMessage.TarihBitis);
                parameters.AddNewParameter("_fiyat_turu", requestMessage.FiyatTuru);
                parameters.AddNewParameter("_firma", requestMessage.FirmaId);
                parameters.AddNewParameter("_urun_id", requestMessage.UrunId);
                parameters.AddNewParameter("_sadece_stoktakiler", requestMessage.SadeceStoktakiler);
                

                var result = commandExecuter.ExecuteSpReader("fun_rpt_fiyat_degisim",parameters);
                // Inside this branch success is set alongside the mapped array. Without a value,
                // FiyatDegisimList keeps the default from the response constructor.
                if (result.HasValue)
                {
                    response.IsTransactionSuccess = true;
                    response.FiyatDegisimList = MappingHelper.MapMultipleObjectToArray<ralsarel_view_fiyat_degisim>(result.FirstTable);
                }
                // This marks success whether or not the call returned a value, so only a caught
                // exception produces false.
                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            { response.IsTransactionSuccess = false; }
            return response;
        }

    }
}
