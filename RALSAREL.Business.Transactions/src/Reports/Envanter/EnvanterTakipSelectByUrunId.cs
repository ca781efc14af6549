/*
 * Fetches rows for one product id through rpt_fun_envanter_takip_selectbyproduct and returns them
 * as an array of ralsarel_view_rpt_envanter_takip on SelectedByIdItem. Any exception becomes
 * IsTransactionSuccess false.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Reports.Envanter
{
    public class EnvanterTakipSelectByUrunId : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var requestMessage = RequestMessage as ObjectSelectByIdRequest;
            var response = new ObjectSelectByIdResponse();

            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameters = new ParameterBag();
                parameters.AddNewParameter("_urun_id", requestMessage.id);
                // The bounds are fixed to DateTime.MinValue and DateTime.MaxValue, the widest
                // range a DateTime can hold, so the caller has no way to narrow the dates through
                // this request.
                parameters.AddNewParameter("_baslangic_tarihi", DateTime.MinValue);
                parameters.AddNewParameter("_bitis_tarihi", DateTime.MaxValue);

                var result = commandExecuter.ExecuteSpReader("rpt_fun_envanter_takip_selectbyproduct", parameters);
                // Success is set only when the call returns a value. Otherwise
                // IsTransactionSuccess keeps the response's default and SelectedByIdItem is not
                // assigned.
                if (result.HasValue)
                {
                    response.IsTransactionSuccess = true;
                    response.SelectedByIdItem = MappingHelper.MapMultipleObjectToArray<ralsarel_view_rpt_envanter_takip>(result.FirstTable);
                }
            }
            catch (Exception)
            { response.IsTransactionSuccess = false; }
            return response;
        }

    }
}
