/*
 * Searches doctor records by name by passing one _name parameter to fun_cari_doktor_selectby_name
 * and mapping the first result table to ralsarel_tbl_cari_doktor objects. An empty result is still
 * a successful response with SelectedAllItem unset. Any exception inside the try block, including
 * one caused by a request of the wrong type, becomes a failed response with the exception message.
 */
using RALSAREL.Business.Transactions.Commercial.Current.Accounts;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Current.Filter;
using RALSAREL.Common.Constants;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.CariBirlestir
{
    public class DoktorSelectByNameTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            DoktorSelectFilteredRequest req = RequestMessage as DoktorSelectFilteredRequest;
            ObjectSelectAllResponse responseMessage = new ObjectSelectAllResponse();
            var cmd = Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                ParameterBag selectParameters = new ParameterBag();
                // The first name and surname are joined with no separator: adi "A" and soyadi "B"
                // send "AB". Because C# concatenation treats null as empty, a null soyadi sends
                // adi alone.
                string cs_select_parameter = req.adi + req.soyadi;
                selectParameters.AddNewParameter("_name", cs_select_parameter);
                var executer = cmd.ExecuteSpReader("fun_cari_doktor_selectby_name", selectParameters);
                // No value leaves SelectedAllItem unassigned, but success is still reported below.
                if (executer.HasValue)
                {
                    responseMessage.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_cari_doktor>(executer.FirstTable);
                }
                responseMessage.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // The error flags and message mirror the other CariBirlestir transactions, so
                // callers can show ErrorMessageText.
                responseMessage.HasErrorMessage = true;
                responseMessage.IsTransactionSuccess = false;
                responseMessage.ErrorMessageText = ex.Message;

            }
            return responseMessage;
        }
    }
}
