/*
 * Deletes one nem_isi_takip_nesne record by sending the id of an ObjectDeleteRequest as _id to
 * fun_nem_isi_takip_nesne_delete. The returned result is ignored, and success means only that no
 * exception was thrown.
 */
#region [Using library...]
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
#endregion

namespace RALSAREL.Business.Transactions.IsiNem
{
    public class IsiNemTakipNesneDeleteTransaction : BaseBusinessTransaction
    {
        #region [METHOD: ExecuteTransaction]
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            #region [Objects]
            ObjectDeleteRequest request = RequestMessage as ObjectDeleteRequest;
            ObjectDeleteResponse response = new ObjectDeleteResponse();
            // The executer is obtained before the try, so a failure here reaches the caller as an
            // exception instead of a false flag.
            Data.DBExecuter.Interfaces.ICommandExecuter executer = Data.DependencyController.Build.GetCommandExecuter();
            #endregion

            try
            {
                #region [Parameters Defined...]
                Data.DBExecuter.DBHelpers.ParameterBag parameter = new Data.DBExecuter.DBHelpers.ParameterBag();
                // request.id is read inside the try. A message of another type, which the as cast
                // makes null, therefore ends as IsTransactionSuccess false.
                parameter.AddNewParameter("_id", request.id);
                #endregion

                executer.ExecuteSpReader("fun_nem_isi_takip_nesne_delete", parameter);

                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
        #endregion
    }
}
