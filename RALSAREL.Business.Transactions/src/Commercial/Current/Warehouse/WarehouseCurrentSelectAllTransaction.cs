/*
 * Returns ralsarel_tbl_cari_depo rows as an array, choosing between two database functions by a
 * flag on the request. Neither call takes parameters. Success is set whenever the call returns
 * without throwing, even if no rows come back. Exceptions are swallowed and leave the flag at its
 * default.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Business.Transactions.Commercial.Current.Warehouse
{
    public class WarehouseCurrentSelectAllTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            WarehouseCurrentSelectAllRequest request = RequestMessage as WarehouseCurrentSelectAllRequest;
            RALSAREL.Common.BusinessMessages.CommonMessages.ObjectSelectAllResponse response = new RALSAREL.Common.BusinessMessages.CommonMessages.ObjectSelectAllResponse();

            ralsarel_tbl_cari_depo[] items = null;

            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                RALSAREL.Data.DBExecuter.DBBases.ResultBag retBag = null;


                // The flag only selects which function runs. No filter value is sent as a
                // parameter, so any filtering happens inside the database function.
                if (request.CariListeGosterFiltreUygula)
                {
                    retBag = commandExecuter.ExecuteSpReader("fun_cari_depo_select_cari_goster");
                }
                else
                {
                    retBag = commandExecuter.ExecuteSpReader("fun_cari_depo_selectall");
                }

                // The array stays null when nothing is returned, so callers must handle a null
                // array together with success true.
                response.SelectedAllItem = items;

                if (retBag.HasValue)
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_cari_depo>(retBag.FirstTable);



                response.IsTransactionSuccess = true;


            }
            catch
            { }

            return response;
        }

    }
}
