/*
 * Lists the products linked to one campaign product group. The group id is sent as
 * _kampanya_urun_grup_id, the same name the insert transaction uses when it links products to a
 * new group, and the first result table is mapped to a list of
 * ralsarel_view_mustahzar_static_data.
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
    public class KampanyaUrunSelectByIdTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            KampanUrunSelectByIdRequest todo = requestMessage as KampanUrunSelectByIdRequest;

            var response = new KampanUrunSelectByIdResponse();
            ICommandExecuter commandExecuter = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter("_kampanya_urun_grup_id", todo.KampanyaGrupId);
                ResultBag bag = commandExecuter.ExecuteSpReader("fun_kampanya_urun_select_by_kampanya_urun_grup_id", parameters);

                // An empty result leaves Urunler at the response's default and still counts as
                // success.
                if (bag.HasValue)
                {
                    response.Urunler = MappingHelper.MapMultipleObjectToArray<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_view_mustahzar_static_data>(bag.FirstTable).ToList();
                }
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
