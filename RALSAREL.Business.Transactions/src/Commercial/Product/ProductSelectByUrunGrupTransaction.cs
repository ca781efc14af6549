/*
 * Returns the static-data view rows of every product in one product group, sending the request id
 * as _urun_grup to fun_mustahzar_temel_select_by_urun_grup. It mirrors the campaign group lookup
 * and differs only in the database function it calls.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.ObjectModel;

namespace RALSAREL.Business.Transactions.Commercial.Product
{
    public class ProductSelectByUrunGrupTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest Request = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse response = new ObjectSelectByIdResponse();

            var _item = Request.id;
            RALSAREL.Data.DBExecuter.Interfaces.ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                var @params = new RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag();
                @params.AddNewParameter("_urun_grup", _item);

                var result = executer.ExecuteSpReader("fun_mustahzar_temel_select_by_urun_grup", @params);

                // Success is reported before the result is checked, so no value means success with
                // no collection. A failure while mapping the rows still clears the flag in the
                // catch.
                response.IsTransactionSuccess = true;

                if (result.HasValue)
                {
                    var _array = RALSAREL.Common.Helpers.MappingHelper.MapMultipleObjectToArray<ralsarel_view_mustahzar_static_data>(result.FirstTable);

                    // Wrapping the array in an ObservableCollection gives callers a list that
                    // raises change notifications when items are added or removed.
                    response.SelectedByIdItem = new ObservableCollection<ralsarel_view_mustahzar_static_data>(_array);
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
