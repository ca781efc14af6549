/*
 * Moves a batch of products into new groups and then updates their keyword links. UrunGrupList is
 * split into two lists, product ids and new group ids, matched by position, and both are sent in
 * one call to fun_urun_grup_update_list. Afterwards, each item that has keywords triggers its own
 * fun_urun_grup_keywords_update_list call. If a later call throws, the earlier calls have already
 * been issued, and failure is reported with the exception message in ErrorMessageText. For
 * authentication the class presents itself as an insert on ProductAltGrupUpdateList.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.Objects.Product;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.Commercial.Product
{
    public class ProductGroupUpdateListTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.ProductAltGrupUpdateList; }
        }

        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.Insert; }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {


            ProductGroupUpdateListRequest insertRequest = RequestMessage as ProductGroupUpdateListRequest;
            // These lists are built outside the try block, so a null request or a null
            // UrunGrupList throws to the caller instead of returning a failed response.
            List<int> urunIdList = insertRequest.UrunGrupList.Select(x => x.UrunBilgi.urun_id).ToList();
            List<int> YeniGrupIdList = insertRequest.UrunGrupList.Select(x => x.YeniGrupId).ToList();
            ProductGroupUpdateListResponse response = new ProductGroupUpdateListResponse();
            ICommandExecuter CommandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag prm = new ParameterBag();
                prm.AddNewParameter("_urun_id_list", urunIdList);
                prm.AddNewParameter("_grup_id_list", YeniGrupIdList);
                var executerResponse = CommandExecuter.ExecuteSpReader("fun_urun_grup_update_list",prm);

                // There is one keyword call per product, issued in list order after the group
                // update has already run.
                foreach (ProductCumulativeGroupObject item in insertRequest.UrunGrupList)
                {
                    ParameterBag parametre = new ParameterBag();
                    var keywordIdList= item.UrunAnahtarList.Select(x => x.id).ToList();
                    // Items with an empty keyword list get no keyword call at all.
                    if (keywordIdList!=null && keywordIdList.Count>0)
                    {
                        parametre.AddNewParameter("_keyword_id_list", item.UrunAnahtarList.Select(x => x.id).ToList());
                        parametre.AddNewParameter("_urun_id", item.UrunBilgi.urun_id);
                        CommandExecuter.ExecuteSpReader("fun_urun_grup_keywords_update_list",parametre);
                    }

                }
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
                response.ErrorMessageText = ex.Message;
            }

            return response;
        }
    }
}
