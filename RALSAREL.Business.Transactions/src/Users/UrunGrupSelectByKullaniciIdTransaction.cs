/*
 * Fetches the product-group links of one user. The id of an ObjectSelectByIdRequest is passed as
 * _kullanici_id to fun_urun_grup_kullanici_select, and the first result table is mapped to an
 * array of ralsarel_tbl_urun_grup_kullanici.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Users
{
    public class UrunGrupSelectByKullaniciIdTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            ObjectSelectByIdRequest request = requestMessage as ObjectSelectByIdRequest;
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();
            var executer = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_kullanici_id", request.id);
                var result = executer.ExecuteSpReader("fun_urun_grup_kullanici_select", parameterBag);
                // Without rows, SelectedAllItem stays unassigned while IsTransactionSuccess is
                // still set to true. Only an exception, such as one from a null request, makes it
                // false.
                if (result.HasValue)
                    response.SelectedAllItem = result.FirstTable.MapMultipleObjectToArray<ralsarel_tbl_urun_grup_kullanici>();
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
