/*
 * Collects rows from two procedures, fun_ek_barkod_karsilastir_selectall and
 * fun_es_barkod_select_all, maps both into ralsarel_view_ek_barkod_karsilastir and returns them as
 * one array. Rows from the first procedure come first. Neither call takes parameters, and both
 * share the same empty bag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;

using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data;

namespace RALSAREL.Business.Transactions.Commercial.Product
{
    public class ProductEkBarkodKarsilastirmaSelectAllTransaction : BaseBusinessTransaction
    {



        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
           
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();
            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag parameterBag = new ParameterBag();

                // The list starts empty, so a procedure that returns nothing adds no rows. If both
                // return nothing, the response holds an empty array and still reports success.
                List<ralsarel_view_ek_barkod_karsilastir> ekBarkoListe = new List<ralsarel_view_ek_barkod_karsilastir>();

                ResultBag dbResult = commandExecuter.ExecuteSpReader("fun_ek_barkod_karsilastir_selectall", parameterBag);
                if (dbResult.HasValue)
                {
                    var res = MappingHelper.MapMultipleObjectToArray<ralsarel_view_ek_barkod_karsilastir>(dbResult.FirstTable);
                    ekBarkoListe = res.ToList();
                }

                // The second result is appended, not merged, so a row present in both results
                // appears twice in the array.
                var dbResultEs = commandExecuter.ExecuteSpReader("fun_es_barkod_select_all", parameterBag);
                if (dbResultEs.HasValue)
                {
                    var res = MappingHelper.MapMultipleObjectToArray<ralsarel_view_ek_barkod_karsilastir>(dbResultEs.FirstTable);
                   ekBarkoListe.AddRange(res.ToList());
                }

                response.SelectedAllItem = ekBarkoListe.ToArray();
                response.IsTransactionSuccess = true;
            }
            catch (Exception exception)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
