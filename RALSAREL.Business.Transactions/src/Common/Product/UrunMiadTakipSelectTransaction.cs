/*
 * Reads the MiadTakip flag for one product. It calls fun_urun_miad_select with the request's
 * UrunId and converts the first column of the first row to a boolean.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Common.Product
{
    public class UrunMiadTakipSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            UrunMiadTakipSelectRequest request = RequestMessage as UrunMiadTakipSelectRequest;
            UrunMiadTakipSelectResponse response = new UrunMiadTakipSelectResponse();
            try
            {

                var executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter("_urun_id", request.UrunId);
                var result = executer.ExecuteSpReader("fun_urun_miad_select", parameters);
                // With no rows, MiadTakip is left unset and success is still reported. Only an
                // exception, such as a value Convert.ToBoolean cannot handle, returns failure.
                if (result.HasValue)
                {
                    response.MiadTakip = Convert.ToBoolean(result.FirstTable.Rows[0][0]);

                }
                response.IsTransactionSuccess = true;
                
            }
            catch(Exception ex)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
