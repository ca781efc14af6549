/*
 * Queries ITS notifications through the fun_its_bildirim_select_filtered routine, using a date
 * range, notification type, product id and serial number taken from the request. The matching rows
 * are returned as a list of ralsarel_tbl_its_bildirim records. Any exception is swallowed into a
 * false success flag.
 */
using System;
using System.Linq;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;

namespace RALSAREL.Business.Transactions.ITS
{
    public class ITSBildirimSelectFilteredTransaction:BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            // A request of another type casts to null, and the first parameter read then throws
            // into the catch below.
            var request = RequestMessage as RALSAREL.Common.BusinessMessages.ITS.ItsBildirimSelectFilteredRequest;
            var response = new RALSAREL.Common.BusinessMessages.ITS.ItsBildirimSelectFilteredResponse();
            RALSAREL.Data.DBExecuter.Interfaces.ICommandExecuter cmdExecuter = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag prm = new ParameterBag();
                // All five filters are passed as they stand; the routine decides how null or empty
                // values are treated.
                prm.AddNewParameter("_start_date", request.StartDate);
                prm.AddNewParameter("_end_date", request.EndDate);
                prm.AddNewParameter("_bildirim_tipi", request.BildirimTipi);
                prm.AddNewParameter("_urun_id", request.UrunId);
                prm.AddNewParameter("_seri_numarasi", request.SeriNumarasi);

                ResultBag bag = cmdExecuter.ExecuteSpReader("fun_its_bildirim_select_filtered", prm);
                // IsTransactionSuccess is set only when rows come back, so an empty result leaves
                // both the list and the flag at their initial values.
                if (bag.HasValue)
                {
                    // The mapper returns an array, which ToList converts to fit the response's
                    // list property.
                    response.ItsBildirimList = MappingHelper.MapMultipleObjectToArray<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_its_bildirim>(bag.FirstTable).ToList();
                    response.IsTransactionSuccess = true;
                }
            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    } 
}
