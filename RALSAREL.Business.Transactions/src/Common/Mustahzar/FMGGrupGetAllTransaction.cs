/*
 * Reads every product group with its drug group code through a database function that takes no
 * parameters, and maps the rows of its first table into FmgList. Any exception from the call or
 * the mapping is caught and reported only as a false success flag.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common;
using RALSAREL.Common.BusinessMessages.Mustahzar;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Common.Mustahzar
{
    /// <summary>
    /// Returns all product groups with their drug group codes.
    /// </summary>
    public class FMGGrupGetAllTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            GetFMGGrupResponse response = new GetFMGGrupResponse();
            // The executer is fetched outside the try, so a failure here reaches the caller as an
            // exception instead of a false flag.
            var executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var result = executer.ExecuteSpReader("fun_urun_grup_get_fmg");
                // Success is set before the result check, so a call with no result set still
                // reports success, with FmgList left at its default.
                response.IsTransactionSuccess = true;
                if (result.HasValue)
                {
                    MappingHelper.MapMultipleObject<FMGInfoList>(result.FirstTable);
                    // The same first table is mapped again, and FmgList receives the
                    // ralsarel_tbl_urun_grup_fmg form.
                    response.FmgList = MappingHelper.MapMultipleObject<ralsarel_tbl_urun_grup_fmg>(result.FirstTable);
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
