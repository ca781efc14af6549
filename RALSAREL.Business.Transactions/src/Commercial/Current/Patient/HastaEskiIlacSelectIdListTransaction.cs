/*
 * Returns a list of integer ids for one patient and a date. HastaId and VerilebilecegiTarih are
 * sent to a database function as _hasta_id and _verilebilecegi_tarih. The first column of each row
 * in the first result table is then converted to an int.
 */
using System;
using System.Linq;
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.Helpers;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Commercial.Current.Patient
{
   public class HastaEskiIlacSelectIdListTransaction : BaseBusinessTransaction
   {
      public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
      {
         var _request = RequestMessage as HastaEskiIlacSelectIdListRequest;
         var _response = new HastaEskiIlacSelectIdListResponse();
         // A new executer is always built here, and the request's OpenCommandExecuter is not read.
         ICommandExecuter _executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

         try
         {
            var parameterBag = new ParameterBag();
            parameterBag.AddNewParameter("_hasta_id", _request.HastaId);
            parameterBag.AddNewParameter("_verilebilecegi_tarih", _request.VerilebilecegiTarih);
            ResultBag resultBag = _executer.ExecuteSpReader("fun_hasta_eski_ilac_sgk_kontrol", parameterBag);
            if (resultBag.HasValue)
            {
               // The flag is set before the ids are converted. If a row's first value cannot be
               // converted, Convert.ToInt32 throws and the catch turns the flag back to false.
               // When no rows come back, IlacIdList is left unset.
               _response.IsTransactionSuccess = true;
               // The first table holds a single id column; each row's first value is the id.
               _response.IlacIdList = resultBag.FirstTable.Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToInt32(r[0])).ToList();
            }
         }
         catch (Exception)
         {
            _response.IsTransactionSuccess = false;
         }

         return _response;
      }
   }
}
