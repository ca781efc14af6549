/*
 * Loads the basic product records for a list of ids through the fun_mustahzar_select_by_id_list
 * stored function. The rows are mapped to ralsarel_tbl_mustahzar_temel and placed in
 * SelectedByIdListItem. The exception is not logged; the caller sees only IsTransactionSuccess =
 * false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.Urun
{
    public class MustahzarSelectByIdList : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdListRequest _request = RequestMessage as ObjectSelectByIdListRequest;
            ObjectSelectByIdListResponse _response = new ObjectSelectByIdListResponse();

            ICommandExecuter commandExecuter = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag parameters = new ParameterBag();
                // The whole IdList goes to the stored function as one parameter, not one call per
                // id.
                parameters.AddNewParameter("_id_list", _request.IdList, false);
                var data = commandExecuter.ExecuteSpReader("fun_mustahzar_select_by_id_list", parameters);
                // An empty result is still a success, and SelectedByIdListItem is left unset.
                if (data.HasValue)
                {
                    _response.SelectedByIdListItem = MappingHelper.MapMultipleObject<ralsarel_tbl_mustahzar_temel>(data.FirstTable);
                }

                _response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                _response.IsTransactionSuccess = false;
            }

            return _response;
        }
    }
}
