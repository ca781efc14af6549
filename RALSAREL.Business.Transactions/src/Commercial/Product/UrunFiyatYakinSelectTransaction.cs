/*
 * Looks up one price row for a product id through fun_urun_fiyat_yakin_select and returns it
 * mapped as ralsarel_tbl_urun_fiyat.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Commercial.Product
{
    public class UrunFiyatYakinSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest request = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse response = new ObjectSelectByIdResponse();
            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_urun_id", request.id, false);

                Data.DBExecuter.DBBases.ResultBag dbResult = commandExecuter.ExecuteSpReader("fun_urun_fiyat_yakin_select", parameterBag);
                // Success is set only when a row comes back, and only the first row is mapped. An
                // empty result leaves IsTransactionSuccess at its default and SelectedByIdItem
                // unset.
                if (dbResult.HasValue)
                {
                    response.SelectedByIdItem = MappingHelper.MapSingleObject<ralsarel_tbl_urun_fiyat>(dbResult.FirstTable.Rows[0]);
                    response.IsTransactionSuccess = true;
                }
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
