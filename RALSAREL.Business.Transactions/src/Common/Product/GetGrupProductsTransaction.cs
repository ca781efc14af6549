/*
 * Returns the integer IDs of the products in one group. It passes the request's GrupId as _grup_id
 * to the fun_urun_grup_urunleri_getir stored routine and reads the first column of each row. A
 * request of another type leaves request null, so the parameter line throws inside the try and the
 * response comes back unsuccessful.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Collections.Generic;

namespace RALSAREL.Business.Transactions.Common.Product
{
    public class GetGrupProductsTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            GetGrupProductsRequest request = RequestMessage as GetGrupProductsRequest;
            GetGrupProductsResponse response = new GetGrupProductsResponse();
            var executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            ParameterBag parameters = new ParameterBag();
            try
            {
                parameters.AddNewParameter("_grup_id", request.GrupId);
                var result =  executer.ExecuteSpReader("fun_urun_grup_urunleri_getir", parameters);
                response.IsTransactionSuccess = true;
                if (result.HasValue)
                {
                    var list = new List<int>();
                    for(int i=0;i< result.FirstTable.Rows.Count;i++)
                    {
                        int id = 0;
                        // Unparseable values become 0 and are kept, e.g. rows 12, NULL, 7 yield
                        // [12, 0, 7], since DBNull's text is empty and fails TryParse.
                        int.TryParse(result.FirstTable.Rows[i][0].ToString(), out id);
                        list.Add(id);
                    }
                 
                    response.GrupUrunleri = list;
                    response.IsTransactionSuccess = true;
                }

            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
                return response;
            }
            return response;
        }
    }
}
