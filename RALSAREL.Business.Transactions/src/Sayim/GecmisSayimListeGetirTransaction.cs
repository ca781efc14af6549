/*
 * Reads every past count header through the stored function fun_gecmis_sayim_select_all and maps
 * the first result table into ralsarel_tbl_sayim_ana_sayim objects on a GecmisSayimListeResponse.
 * Any exception is caught and reported only through IsTransactionSuccess.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Collections.Generic;

namespace RALSAREL.Business.Transactions.Sayim
{
    /// <summary>
    /// Returns all past counts; the list is initialised first so the success path never returns
    /// null.
    /// </summary>
    public class GecmisSayimListeGetirTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            DateTime start = DateTime.Now;

            RALSAREL.Common.BusinessMessages.Sayim.GecmisSayimListeResponse response = new RALSAREL.Common.BusinessMessages.Sayim.GecmisSayimListeResponse();
            var db = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                response.AnaSayimList = new List<ralsarel_tbl_sayim_ana_sayim>();
                var result = db.ExecuteSpReader("fun_gecmis_sayim_select_all");

                // When HasValue is false, the empty list set above stays in place and success is
                // still reported.
                if (result.HasValue)
                {
                    var list = MappingHelper.MapMultipleObject<ralsarel_tbl_sayim_ana_sayim>(result.FirstTable);
                    response.AnaSayimList = list;
                }
                response.IsTransactionSuccess = true;

            }
            catch
            {
                // An exception from the query or the mapping arrives after the empty list was
                // assigned, so a failed call returns that empty list with the flag false.
                response.IsTransactionSuccess = false;
            }

            // The elapsed time is computed but never returned or stored.
            double elapsed = DateTime.Now.Subtract(start).TotalMilliseconds;


            return response;
        }
    }
}
