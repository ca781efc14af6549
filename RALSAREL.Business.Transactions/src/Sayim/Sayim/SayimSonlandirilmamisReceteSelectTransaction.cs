/*
 * Fetches the prescriptions that are not finalized with one database call that takes no
 * parameters. It maps the rows to prescription table objects and returns them with a success flag,
 * which is false only when an exception is thrown.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Sayim;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DependencyController;
using System;
using System.Collections.Generic;

namespace RALSAREL.Business.Transactions.Sayim.Sayim
{
    /// <summary>
    /// Lists prescriptions that have not been finalized; the response type is named for finalized
    /// ones.
    /// </summary>
    public class SayimSonlandirilmamisReceteSelectTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// The request message is never read, so every call, even with a null request, runs the
        /// same query.
        /// </summary>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            SayimSonlandirilmisReceteSelectAllResponse response = new SayimSonlandirilmisReceteSelectAllResponse();
                        
            var _CommandExecuter = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var resultExecuter = _CommandExecuter.ExecuteSpReader("fun_satis_sonlandirilmamis_recete_select");
                // Starting with an empty list means ReceteListe is never null on success.
                List<ralsarel_tbl_satis_recete> resultList = new List<ralsarel_tbl_satis_recete>();

                if (resultExecuter.HasValue)
                {
                    // The mapped list replaces the empty one only when the function returned rows.
                    resultList = MappingHelper.MapMultipleObject<ralsarel_tbl_satis_recete>(resultExecuter.FirstTable);
                }
                response.ReceteListe = resultList;
                // Success is set after the list is assigned, so an exception while mapping leaves
                // both success false and ReceteListe unset.
                response.IsTransactionSuccess = true;
            }

            catch (Exception)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
