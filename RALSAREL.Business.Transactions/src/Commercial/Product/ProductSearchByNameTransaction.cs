/*
 * Searches the product view by name by building a SQL text with a LIKE filter and running it
 * directly through ExecuteReaderCommand.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using CommonStatic = RALSAREL.Common.StaticData;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data;

namespace RALSAREL.Business.Transactions.Commercial.Product
{
    public class ProductSearchByNameTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ProductSearchByNameRequest request = RequestMessage as ProductSearchByNameRequest;

            ProductSearchByNameResponse response = new ProductSearchByNameResponse();
            try
            {
                string query = SqlSorguOlustur(request);
                ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
                ResultBag dbResult = commandExecuter.ExecuteReaderCommand(query);
                if (dbResult.HasValue)
                {
                    // Success is set only when rows come back. A search with no matches leaves
                    // IsTransactionSuccess and UrunList at their defaults.
                    response.IsTransactionSuccess = true;
                    response.UrunList = MappingHelper.MapMultipleObjectToArray<ralsarel_view_mustahzar_static_data>(dbResult.FirstTable);
                }
            }
            catch (Exception exception)
            {
                response.IsTransactionSuccess = false;

            }
            return response;
        }

        private string SqlSorguOlustur(ProductSearchByNameRequest request)
        {
            // The search text is converted by MustahzarHelper.ToUpperCaseString, and a null result
            // becomes empty. Single quotes are doubled so the text stays inside the quoted
            // literal, for example O'NE becomes O''NE.
            var urunAdi = (RALSAREL.Common.Helpers.Mustahzar.MustahzarHelper.ToUpperCaseString(request.SearchText) ?? string.Empty).Replace("'", "''");

            var sqlSorgu = string.Empty;

            // Contains puts % on both sides, and any other search type puts it only at the end.
            // For converted text ASP, the filters are like '%ASP%' and like 'ASP%'. An empty text
            // gives like '%%' or like '%', which match every non-null name.
            sqlSorgu += "SELECT * FROM ralsarel_view_mustahzar_static_data WHERE " + string.Format("urun_adi like '{0}{1}%'", (request.SearchType == RALSAREL.Common.Objects.Product.ProductSearchType.Contains ? "%" : ""), urunAdi);

            return sqlSorgu;
        }
    }
}
