/*
 * Fetches the label records of one product by its id and returns them as a list in
 * EtiketBilgiList. The request must be a MustahzarEtiketRequest; otherwise reading UrunId throws
 * and the catch reports failure. The list is replaced by the mapped rows when a result set comes
 * back and by an empty list when none does.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages.Mustahzar;
using RALSAREL.Common.Helpers;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Collections.Generic;

namespace RALSAREL.Business.Transactions.Common.Mustahzar
{
    /// <summary>
    /// Returns the label instructions for one product.
    /// </summary>
    public class MustahzarGetEtiketTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            MustahzarEtiketResponse response = new MustahzarEtiketResponse();
            MustahzarEtiketRequest request = RequestMessage as MustahzarEtiketRequest;
            // The executer is fetched outside the try, so a failure here reaches the caller as an
            // exception.
            RALSAREL.Data.DBExecuter.Interfaces.ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag bag = new ParameterBag();
                bag.AddNewParameter("_urun_id", request.UrunId);
                // If this call or the line above throws, the catch runs before any list is
                // assigned, so EtiketBilgiList keeps its default.
                var result = executer.ExecuteSpReader("fun_mustahzar_etiket_select", bag);
                // Success is set before mapping; if the mapping throws, the catch turns it false
                // while the empty list set below stays.
                response.IsTransactionSuccess = true;
                // Set before the branches so callers get an empty list rather than null, even when
                // the query throws.
                response.EtiketBilgiList = new List<RALSAREL.Common.Objects.DataBaseTypes.rx_tbl_mustetiket>();

                if (result.HasValue)
                {

                    // Mapped to a List, not an array, matching the type of EtiketBilgiList.
                    response.EtiketBilgiList = MappingHelper.MapMultipleObject<RALSAREL.Common.Objects.DataBaseTypes.rx_tbl_mustetiket>(result.FirstTable);
                }
                else
                {
                    // No result set still counts as success, with an empty list.
                    response.EtiketBilgiList = new List<RALSAREL.Common.Objects.DataBaseTypes.rx_tbl_mustetiket>();
                }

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
