/*
 * Lists the products of a product group by sending UrunGrupId to fun_urun_select_by_urun_grup_id
 * and mapping the first result table to a list of ralsarel_view_mustahzar_static_data. An empty
 * result still counts as success, and only an exception reports failure.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Kampanya;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Linq;

namespace RALSAREL.Business.Transactions.Kampanya
{
    public class UrunSelectByUrunGrupIdTransaction: BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            UrunSelectByGrupIdRequest todo = requestMessage as UrunSelectByGrupIdRequest;

            var response = new UrunSelectByGrupIdResponse();
            ICommandExecuter commandExecuter = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter("_kampanya_urun_grup_id", todo.UrunGrupId);
                ResultBag bag = commandExecuter.ExecuteSpReader("fun_urun_select_by_urun_grup_id", parameters);

                // With no rows, Urunler is left at the response's default.
                if(bag.HasValue)
                {
                    response.Urunler = MappingHelper.MapMultipleObjectToArray<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_view_mustahzar_static_data>(bag.FirstTable).ToList();
                }
                // Success is set only after mapping has finished.
                response.IsTransactionSuccess = true;

            }
            catch(Exception exp)
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }


    }
}
