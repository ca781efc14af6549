/*
 * Loads the stored column information for one user by calling fun_sutun_bilgi_selectbykullaniciid
 * with the request's id. The first returned row is mapped into a ralsarel_tbl_sutun_bilgi object.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.StaticData;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Settings
{
    public class SutunBilgiSelectByIdTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            ObjectSelectByIdRequest request = requestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse response = new ObjectSelectByIdResponse();
            var commandExecuter = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag parameterBag = new ParameterBag();
                // The request's generic id field is passed as _kullanici_id.
                parameterBag.AddNewParameter("_kullanici_id", request.id);
                var result = commandExecuter.ExecuteSpReader("fun_sutun_bilgi_selectbykullaniciid", parameterBag);
                // Without a value, the item stays unset but success is still reported. Rows after
                // the first are ignored.
                if (result.HasValue)
                {
                    response.SelectedByIdItem = MappingHelper.MapSingleObject<ralsarel_tbl_sutun_bilgi>(result.FirstTable.Rows[0]);
                }
                response.IsTransactionSuccess = true;
            }
            catch
            {
                // Any exception, including one from a null request, ends as a false flag with no
                // message or log.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
