/*
 * Checks the local settings table: when a request is given, it looks for a row of
 * l_ralsarel_tbl_settings whose user_key equals RegHelper.UserLocalKey; the request's fields are
 * never read and no settings are changed.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Settings;
using RALSAREL.Common.Helpers;
using RALSAREL.Data;

namespace RALSAREL.Business.Transactions.Settings
{
    public class SetLocalDbOptionsTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            SetDBOptionsRequest Request = RequestMessage as SetDBOptionsRequest;
            SetDBOptionsResponse Response = new SetDBOptionsResponse();
            // A null or mistyped request returns the response untouched, with its default flag.
            if (Request != null)
            {
                try
                {
                    // Single quotes in the key are doubled, so ab'c is sent as 'ab''c'.
                    var test = Data.DependencyController.Build.GetCommandExecuter().ExecuteReaderCommand(string.Format("SELECT * FROM l_ralsarel_tbl_settings WHERE user_key = '{0}' LIMIT 1 ;", Convert.ToString((object)RegHelper.UserLocalKey).Replace("'", "''")));
                    if (test.HasValue)
                    {
                        Response.IsTransactionSuccess = true;
                    }
                }
                catch
                {
                    Response.IsTransactionSuccess = false;
                }
            }
            return Response;
        }
    }
}
