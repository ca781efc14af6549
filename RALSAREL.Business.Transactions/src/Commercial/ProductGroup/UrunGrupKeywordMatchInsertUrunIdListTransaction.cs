/*
 * Links one keyword to a list of products by calling
 * fun_urun_grup_keyword_match_insert_urun_id_list with the product id list and keyword id from an
 * UrunGrupKeywordMatchInsertUrunIdListRequest. Authorization treats the call as an update on
 * Ilac_Secim_Ekrani, and the response holds only the success flag.
 */
using System;

using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.BusinessMessages.Groups.UrunGrup;

namespace RALSAREL.Business.Transactions.Commercial.ProductGroup
{
    public class UrunGrupKeywordMatchInsertUrunIdListTransaction : BaseBusinessTransaction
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

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var request = requestMessage as UrunGrupKeywordMatchInsertUrunIdListRequest;
            var response = new UrunGrupKeywordMatchInsertUrunIdListResponse();
            try
            {
                // The executer is obtained inside the try, so a failure to build it is also
                // reported as IsTransactionSuccess false.
                var cmdExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
                var parameters = new ParameterBag();
                // With a null or differently typed request the bag stays empty and the function is
                // still called without arguments. Success then depends only on whether the
                // database accepts that call.
                if (request != null)
                {
                    parameters.AddNewParameter("_urun_list_id", request.UrunIdList);
                    parameters.AddNewParameter("_keyword_id", request.KeywordId);
                }

                cmdExecuter.ExecuteSpReader("fun_urun_grup_keyword_match_insert_urun_id_list", parameters);
                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                // The exception is not logged.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
