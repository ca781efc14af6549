/*
 * Searches product static data by product name and id through the
 * fun_mustahzar_select_urun_adi_and_id stored function. It fills SelectedAllItem with
 * ralsarel_view_mustahzar_static_data rows. Exceptions are saved through
 * SystemHelpers.SaveExceptionLog and the call is reported as failed.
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
    public class MustahzarSeletByUrunAdiTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByNameRequest _request = RequestMessage as ObjectSelectByNameRequest;
            ObjectSelectAllResponse _response = new ObjectSelectAllResponse();

            ICommandExecuter commandExecuter = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag parameters = new ParameterBag();
                // The name and the id are always sent together. How they are combined is left to
                // the stored function.
                parameters.AddNewParameter("_urun_adi", _request.name, false);
                parameters.AddNewParameter("_urun_id", _request.id, false);

                var data = commandExecuter.ExecuteSpReader("fun_mustahzar_select_urun_adi_and_id", parameters);
                // No rows still leaves the call successful, with SelectedAllItem unset.
                if (data.HasValue)
                {
                    _response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_view_mustahzar_static_data>(data.FirstTable);
                }

                _response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                _response.IsTransactionSuccess = false;
                SystemHelpers.SaveExceptionLog(ex);
            }

            return _response;
        }
    }
}
