/*
 * Removes the links between one product-group keyword and a list of products. It passes UrunIdList
 * and KeywordId to fun_urun_grup_keyword_urun_delete_by_urunidlist_and_keywordid. Authorization
 * classifies the call as an update on Ilac_Secim_Ekrani, and the response carries only the success
 * flag.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Commercial.ProductGroup
{
    public class UrunGrupKeywordDeleteProductionByUrunIdAndKeywordIdTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.Ilac_Secim_Ekrani;
            }
        }
        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.Update;
            }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A null or differently typed request becomes null here. It then fails on the property
            // read inside the try, which the catch turns into IsTransactionSuccess false.
            var request = RequestMessage as UrunGrupKeywordDeleteByUrunIdListAndKeywordIdRequest;
            var response = new ObjectDeleteResponse();

            var cmdExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameters = new ParameterBag();
                parameters.AddNewParameter("_urun_id_list", request.UrunIdList);
                parameters.AddNewParameter("_keyword_id", request.KeywordId);

                // The function runs through the reader call, but the returned bag is discarded and
                // nothing is mapped.
                cmdExecuter.ExecuteSpReader("fun_urun_grup_keyword_urun_delete_by_urunidlist_and_keywordid", parameters);

                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                // The exception is not logged, so only the flag reports the failure.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
