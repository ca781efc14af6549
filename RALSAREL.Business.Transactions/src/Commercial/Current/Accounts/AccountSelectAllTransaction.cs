/*
 * Returns every account row from the parameterless fun_cari_eczane_hesap_selectall, mapped to
 * ralsarel_tbl_cari_eczane_hesap objects. RequestMessage is not read, so any request, including
 * null, works. Success is set only when the result has a value. Exceptions produce a failed
 * response with no message.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Constants;
using RALSAREL.Common.Exceptions;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.ParameterHelper;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBBases;

namespace RALSAREL.Business.Transactions.Commercial.Current.Accounts
{
    public class AccountSelectAllTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectAllResponse responseMessage = new ObjectSelectAllResponse();
            // Created before the try block, so a failure here propagates to the caller.
            var cmd = Build.GetCommandExecuter(true);
            try
            {
                var executer = cmd.ExecuteSpReader("fun_cari_eczane_hesap_selectall");
                if (executer.HasValue)
                {
                    responseMessage.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_cari_eczane_hesap>(executer.FirstTable);
                    // Inside the value check, so an empty result is reported as failure.
                    responseMessage.IsTransactionSuccess = true;
                }
            }
            catch (Exception)
            {
                // The exception is discarded.
                responseMessage.IsTransactionSuccess = false;
            }
            return responseMessage;
        }
    }
}
