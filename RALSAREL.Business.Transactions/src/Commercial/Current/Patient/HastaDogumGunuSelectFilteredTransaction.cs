/*
 * Fetches patient records for a date range. StartDate and EndDate from the request are sent to a
 * database function as _start_date and _end_date. Every row of its first table is mapped to a
 * ralsarel_tbl_cari_hasta and collected into ResultList. An open executer on the request is reused
 * when present, and exceptions are reported through IsTransactionSuccess.
 */
using System.Linq;
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Commercial.Current.Patient
{
   public class HastaDogumGunuSelectFilteredTransaction : BaseBusinessTransaction
   {
      public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
      {
         var _request = RequestMessage as HastaDogumGunuSelectFilteredRequest;
         var _response = new HastaDogumGunuSelectFilteredResponse();
         ICommandExecuter _executer = _request.OpenCommandExecuter != null ? _request.OpenCommandExecuter : RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

         try
         {
            var parameterBag = new ParameterBag();
            parameterBag.AddNewParameter("_start_date", _request.StartDate);
            parameterBag.AddNewParameter("_end_date", _request.EndDate);
            ResultBag resultBag = _executer.ExecuteSpReader("fun_cari_hasta_dogum_gunu_select", parameterBag);
            if (resultBag.HasValue)
            {
               // Success is flagged only after mapping finishes, so a mapping exception leaves the
               // flag false. When no rows are returned, ResultList stays unset.
               _response.ResultList = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_cari_hasta>(resultBag.FirstTable).ToList();
               _response.IsTransactionSuccess = true;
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
