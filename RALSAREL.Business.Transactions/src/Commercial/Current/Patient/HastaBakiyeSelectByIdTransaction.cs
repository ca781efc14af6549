/*
 * Looks up one patient balance record by id. The request id is the only parameter passed to a
 * database function, and the first returned row is mapped into a HastaBakiyeType on the response.
 * An open executer on the request is reused when there is one; otherwise a new one is built. Any
 * exception is caught and reported only as IsTransactionSuccess = false.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.Helpers;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Commercial.Current.Patient
{
   public class HastaBakiyeSelectByIdTransaction : BaseBusinessTransaction
   {
      private const string IdentifyColumnField = "_hasta_id";

      public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
      {
         var _request = RequestMessage as ObjectSelectByIdRequest;
         var _response = new ObjectSelectByIdResponse();
         ICommandExecuter _executer = _request.OpenCommandExecuter != null ? _request.OpenCommandExecuter : RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

         try
         {
            var parameterBag = new ParameterBag();
            parameterBag.AddNewParameter(IdentifyColumnField, _request.id);
            ResultBag resultBag = _executer.ExecuteSpReader("fun_hasta_bakiye_select_byid", parameterBag);
            // Success and SelectedByIdItem are set only when rows come back. With no rows the
            // response keeps its initial flag and carries no item.
            if (resultBag.HasValue)
            {
               _response.IsTransactionSuccess = true;
               _response.SelectedByIdItem = MappingHelper.MapSingleObject<HastaBakiyeType>(resultBag.FirstTable.Rows[0]);
            }
         }
         catch
         {
            _response.IsTransactionSuccess = false;
         }
         return _response;
      }
   }
}
