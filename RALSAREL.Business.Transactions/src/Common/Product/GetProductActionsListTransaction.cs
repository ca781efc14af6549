/*
 * Fetches the movement records for a list of product ids from the fun_urun_hareket_by_urun_id_list
 * procedure and maps every row of its first table into ralsarel_view_urun_hareket items. Success
 * is set as soon as the procedure returns, and a result with no rows gives an empty list rather
 * than null, so a successful response always carries a list.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Collections.Generic;

namespace RALSAREL.Business.Transactions.Common.Product
{
    public class GetProductActionsListTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            GetProductActionsListRequest request = RequestMessage as GetProductActionsListRequest;
            GetProductActionsListResponse response = new GetProductActionsListResponse();
            // The executer is obtained before the try, so an exception while getting it reaches
            // the caller instead of becoming a failed response.
            var executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            ParameterBag parameters = new ParameterBag();
            // Built outside the try, so a null or mismatched request throws to the caller rather
            // than producing a failed response.
            parameters.AddNewParameter("_urun_id_list", request.urunIdList);
            try
            {
                var result = executer.ExecuteSpReader("fun_urun_hareket_by_urun_id_list", parameters);
                response.IsTransactionSuccess = true;
                if (result.HasValue)
                {
                    // If mapping throws here, the catch below turns the already-set success flag
                    // back to false and UrunHareketler stays unset.
                    var list = MappingHelper.MapMultipleObject<ralsarel_view_urun_hareket>(result.FirstTable);
                    response.UrunHareketler = list;
                }
                else
                    response.UrunHareketler = new List<ralsarel_view_urun_hareket>();
                return response;
            }
            catch (Exception ex)
            {
                // Unlike the dated variant, failures here are written to the exception log before
                // returning.
                SystemHelpers.SaveExceptionLog(ex, "");
                response.IsTransactionSuccess = false;
                return response;
            }
        }
    }
}
