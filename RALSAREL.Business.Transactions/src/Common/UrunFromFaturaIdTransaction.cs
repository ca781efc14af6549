/*
 * Returns the products on an invoice, choosing the purchase or sales procedure by islemTipi and
 * mapping the first result table into ralsarel_tbl_mustahzar_temel records as a list. Both
 * procedures take the invoice id under the same _id parameter. The executer is obtained before the
 * try, so an exception there reaches the caller, while a null or mismatched request fails inside
 * the try and gives an unsuccessful response.
 */
using System;
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Mustahzar;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Common
{
    public class UrunFromFaturaIdTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            GetUrunByFaturaIdRequest request = RequestMessage as GetUrunByFaturaIdRequest;
            GetUrunByFaturaIdResponse response = new GetUrunByFaturaIdResponse();
            var executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter("_id", request.faturaId);
                // This empty bag is replaced in both branches below, so it never reaches the
                // HasValue check.
                var result = new Data.DBExecuter.DBBases.ResultBag();
                // islemTipi 1 reads products from a purchase invoice; any other value uses the
                // sales invoice procedure.
                if (request.islemTipi == 1)
                {
                    result = executer.ExecuteSpReader("fun_urun_selectbyfaturaid", parameters);
                }else
                {
                    result = executer.ExecuteSpReader("fun_urun_selectbysatisfaturaid", parameters);
                }
                if (result.HasValue)
                {
                    // An empty result leaves urunList unset, yet the call still reports success.
                    response.urunList = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_mustahzar_temel>(result.FirstTable).ToList();
                }
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // urunList stays unset here, so callers should check the success flag before
                // reading it.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
