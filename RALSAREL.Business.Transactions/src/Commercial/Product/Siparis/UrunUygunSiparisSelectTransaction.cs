/*
 * Fetches ralsarel_view_urun_siparis rows from fun_urun_uygun_siparis_select with no filter values
 * and maps the first result table into SelectedAllItem. The request argument is never read. The
 * database call is timed with a Stopwatch.
 */
using System;
using System.Diagnostics;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;

using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

using DataBaseTypes = RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Business.Transactions.Commercial.Product.Siparis
{
    public class UrunUygunSiparisSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectAllResponse Response = new ObjectSelectAllResponse();
            ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                // The stopwatch brackets both the database call and the mapping into objects.
                Stopwatch stopWatch = new Stopwatch();
                stopWatch.Start();

                // An empty bag is passed, unlike the parameterless overload used for
                // fun_urun_siparis_temizle.
                ParameterBag parametreler = new ParameterBag();
              


                ResultBag resultbag = executer.ExecuteSpReader("fun_urun_uygun_siparis_select", parametreler);
                // Success and the result array are set only when the result bag has a value;
                // otherwise both keep the response's initial values. An exception skips the rest
                // of the try, stopwatch included.
                if (resultbag.HasValue)
                {
                    Response.IsTransactionSuccess = true;
                    Response.SelectedAllItem = resultbag.FirstTable.MapMultipleObjectToArray<DataBaseTypes.ralsarel_view_urun_siparis>();

                }
                // The elapsed time in gecenSure is measured but not returned or logged.
                stopWatch.Stop();

                long gecenSure = stopWatch.ElapsedMilliseconds;
            }
            catch (Exception x)
            {
                Response.IsTransactionSuccess = false;
            }
            return Response;
        }
    }
}
