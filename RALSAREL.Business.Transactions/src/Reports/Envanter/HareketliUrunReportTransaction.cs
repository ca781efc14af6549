/*
 * Queries rpt_fun_hareketli_urun_sorgulama with a date range, UrunIdList and MinimumIslemAdeti
 * taken from the request. It maps the first table to hareketli_urun_rapor_type rows. The response
 * starts with an empty list, which is replaced only when the call returns a value.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Reports.Envanter;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Collections.Generic;


namespace RALSAREL.Business.Transactions.Reports.Envanter
{
    public class HareketliUrunReportTransaction : BaseBusinessTransaction
    {

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {

            var requestMessage = RequestMessage as HareketliurunReportRequest;
            // Creating the empty list up front keeps HareketliUrunler non-null when the call
            // returns no value, or when an exception is caught before the list is replaced.
            var response = new HareketliurunReportResponse {HareketliUrunler = new List<hareketli_urun_rapor_type>()};

            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameters = new ParameterBag();
                parameters.AddNewParameter("_baslangic_tarih", requestMessage.BaslangicTarih);
                parameters.AddNewParameter("_bitis_tarih", requestMessage.BitisTarih);
                parameters.AddNewParameter("_urun_id_list", requestMessage.UrunIdList);
                parameters.AddNewParameter("_min_islem_adet", requestMessage.MinimumIslemAdeti);


                var result = commandExecuter.ExecuteSpReader("rpt_fun_hareketli_urun_sorgulama", parameters);
                if (result.HasValue)
                {
                    var Temp = MappingHelper.MapMultipleObject<hareketli_urun_rapor_type>(result.FirstTable);
                    response.HareketliUrunler = Temp;
                    
                }

                // Success is reported whether or not a value came back, so an empty list with
                // IsTransactionSuccess true means the call returned no value rather than that it
                // failed.
                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            { response.IsTransactionSuccess = false; }
            return response;
        }

    }
}
