/*
 * Searches campaigns using an end date, minimum and maximum bounds on total, minimum and sold
 * quantities and on minimum and total amounts, and a product id. Every filter value goes unchanged
 * to one database function, so how empty or unset bounds are handled depends on that function.
 * Matching rows become a list of ralsarel_tbl_kampanya. An empty match still counts as success.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Kampanya;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Linq;

namespace RALSAREL.Business.Transactions.Kampanya
{
    public class KampanyaSelectFilteredTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            KampanyaSelectFilteredRequest todo = requestMessage as KampanyaSelectFilteredRequest;

            var response = new KampanyaSelectFilteredResponse();
            ICommandExecuter commandExecuter = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter("_bitis_tarihi", todo.BitisTarihi);
                parameters.AddNewParameter("_toplam_adet_min", todo.ToplamAdetMin);
                parameters.AddNewParameter("_toplam_adet_max", todo.ToplamAdetMax);
                parameters.AddNewParameter("_asgari_adet_min", todo.AsgariAdetMin);
                parameters.AddNewParameter("_asgari_adet_max", todo.AsgariAdetMax);
                parameters.AddNewParameter("_satilan_adet_min", todo.SatilanAdetMin);
                parameters.AddNewParameter("_satilan_adet_max", todo.SatilanAdetMax);
                parameters.AddNewParameter("_asgari_tutar_min", todo.AsgariTutarMin);
                parameters.AddNewParameter("_asgari_tutar_max", todo.AsgariTutarMax);
                parameters.AddNewParameter("_toplam_tutar_min", todo.ToplamTutarMin);
                parameters.AddNewParameter("_toplam_tutar_max", todo.ToplamTutarMax);
                parameters.AddNewParameter("_urun_id", todo.UrunId);

                ResultBag bag = commandExecuter.ExecuteSpReader("fun_kampanya_select_filtered", parameters);
                // With no matching rows, KampanyaListesi is left at the response's default and the
                // call still succeeds.
                if (bag.HasValue)
                {
                    var kampanyalar = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_kampanya>(bag.FirstTable);
                    // The mapped array is converted to a list with LINQ, in the order the function
                    // returns the rows.
                    response.KampanyaListesi = kampanyalar.ToList();
                }
                // Success is set only after mapping, so a mapping exception leaves it false.
                response.IsTransactionSuccess = true;

            }
            catch (Exception exp)
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
