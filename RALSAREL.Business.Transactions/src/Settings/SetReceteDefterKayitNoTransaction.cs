/*
 * Calls fun_sira_no_belirle with a requested record number, taken from the request's id as
 * _sira_no. It then interprets the first returned value. A positive number is a lower bound the
 * caller must exceed and produces a failure with a Turkish message naming it. Zero or less means
 * the number was accepted.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.StaticData;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.Settings
{
    public class SetReceteDefterKayitNoTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest requestData = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse result = new ObjectSelectByIdResponse();
            ICommandExecuter cmdExecuter = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag sqlParameters = new ParameterBag();
                sqlParameters.AddNewParameter("_sira_no", requestData.id);
                var respBlg = cmdExecuter.ExecuteSpReader("fun_sira_no_belirle", sqlParameters);
                // When HasValue is false, IsTransactionSuccess is never set to true, so no result
                // is treated like the failure branch.
                if (respBlg.HasValue)
                {
                    int mevcut = 0;
                    // Text that is not a number, including the empty text of a database null,
                    // parses to 0 and is therefore treated as acceptance.
                    int.TryParse(respBlg.FirstTable.Rows[0][0].ToString(), out mevcut);
                    // For example, a returned 120 gives a failed response with HasErrorMessage set
                    // and a message naming 120 as the value to exceed.
                    if (mevcut > 0)
                    {
                        result.HasErrorMessage = true;
                        result.ErrorMessageText = String.Format("Girilen kayıt numarası mevcut sıra numaralarından düşüktür. Lütfen {0} değerinden büyük bir kayıt numarası giriniz.", mevcut);
                        result.IsTransactionSuccess = false;
                    }
                    else
                    {
                        result.IsTransactionSuccess = true;
                    }
                   
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged through SystemHelpers.SaveExceptionLog and returned as a
                // plain false flag with no message.
                SystemHelpers.SaveExceptionLog(e);
                result.IsTransactionSuccess = false;
            }

            return result;
        }
    }
}
