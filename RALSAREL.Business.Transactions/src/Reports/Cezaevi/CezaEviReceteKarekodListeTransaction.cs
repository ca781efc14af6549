/*
 * Sends the request's ReceteIdList as a single parameter to
 * fun_ceza_evi_karekod_listesi_yazdır_filtered and maps the first table to
 * CezaeviKarekodRaporObject rows. It then builds a QR object for each row from its karekod_bilgi
 * text and returns the rows as a list on the response.
 */
using System;
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Raporlar;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Reports.Cezaevi
{
    public class CezaEviReceteKarekodListeTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var request = requestMessage as CezaEviKarekodListeObjectsRequest;
            var response = new CezaEviKarekodListeObjectsSelectRespose();
            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameters = new ParameterBag();
                parameters.AddNewParameter("recete_id_list", request.ReceteIdList);
                var result = commandExecuter.ExecuteSpReader("fun_ceza_evi_karekod_listesi_yazdır_filtered",
                    parameters);
                // Success is set before mapping. If mapping or QR building throws, the catch turns
                // it back to false. With no result value it stays true and CezaEvi keeps its
                // default.
                response.IsTransactionSuccess = true;
                if (result.HasValue)
                {
                    var karekodObj =
                        MappingHelper.MapMultipleObjectToArray<CezaeviKarekodRaporObject>(result.FirstTable);
                    foreach (var karekod in karekodObj)
                    {
                        // This runs once per mapped row, so a 3-row table makes 3 QR objects, and
                        // the list built afterwards holds these same rows with QrKod filled in.
                        karekod.QrKod = QRObjectCreateHelper.CodeToQRObject(karekod.karekod_bilgi);
                    }

                    response.CezaEvi = karekodObj.ToList();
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
