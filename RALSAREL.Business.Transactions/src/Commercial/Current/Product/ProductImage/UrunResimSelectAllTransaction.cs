/*
 * Calls "fun_urun_resim_selectall" and maps the first result table into an array of product image
 * rows on the response, reporting failure only when an exception is thrown.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;

namespace RALSAREL.Business.Transactions.Commercial.Current.Product.ProductImage
{
    /// <summary>
    /// Lists all product images.
    /// </summary>
    public class UrunResimSelectAllTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();
            ralsarel_tbl_urun_resim[] products = null;
            RALSAREL.Data.DBExecuter.Interfaces.ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {


                // Called without parameters.
                RALSAREL.Data.DBExecuter.DBBases.ResultBag result = executer.ExecuteSpReader("fun_urun_resim_selectall");
                // products is never assigned, so this sets SelectedAllItem to null; it is replaced
                // only when rows come back.
                response.SelectedAllItem = products;

                if (result.HasValue)
                {
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_urun_resim>(result.FirstTable);

                }
                // Set whether or not rows came back, so an empty table gives a null list with
                // success true.
                response.IsTransactionSuccess = true;
            }
            catch
            {
                // The exception itself is discarded, so callers see only the flag.
                response.IsTransactionSuccess = false;
            }
            return response;
        }


    }
}
