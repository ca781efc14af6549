/*
 * Returns every product group from fun_urun_grup_selectall as a flat array of
 * ralsarel_tbl_urun_grup, with no parent–child tree built. Errors are written through Logger and
 * reported by IsTransactionSuccess false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Commercial.ProductGroup
{
    public class UrunGrupListAllTransaction: BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var response = new ObjectSelectAllResponse();
            var cmdExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameters = new ParameterBag();
                // The function takes no arguments, so an empty parameter bag is passed.
                var rBag = cmdExecuter.ExecuteSpReader("fun_urun_grup_selectall", parameters);
                // No rows leaves SelectedAllItem unset while the call still succeeds.
                if (rBag.HasValue)
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_urun_grup>(rBag.FirstTable);

                response.IsTransactionSuccess = true;
            }
            catch (System.Exception ex)
            {
                response.IsTransactionSuccess = false;
                Logger.Error("[UrunGrupListAllTransaction] urun grupları sorgulanırken bir hata ile karşılaşıldı. ", ex);
            }

            return response;
        }
    }
}
