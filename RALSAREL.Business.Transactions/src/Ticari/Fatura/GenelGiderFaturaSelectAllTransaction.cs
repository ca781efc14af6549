/*
 * Runs fun_genel_gider_fatura_selectall with no parameters and no transaction. It maps the first
 * result table to header objects and places them in an ObjectSelectAllResponse.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;
using System;
using RALSAREL.Data.DBExecuter.DBBases;

namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
    /// <summary>
    /// Returns all expense invoice headers without their line items.
    /// </summary>
    public class GenelGiderFaturaSelectAllTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();
            ralsarel_tbl_genel_gider_fatura[] genelgiderfaturaArr = null;

            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                ResultBag resultBag = commandExecuter.ExecuteSpReader("fun_genel_gider_fatura_selectall");

                // SelectedAllItem starts as null so that an empty result or an error still returns
                // a response with no items.
                response.SelectedAllItem = genelgiderfaturaArr;

                if (resultBag.HasValue)
                {
                    // Callers must cast each item back to ralsarel_tbl_genel_gider_fatura.
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_genel_gider_fatura>(resultBag.FirstTable);
                    response.IsTransactionSuccess = true;
                }
            }
            catch (Exception exce) { }
            // If the query throws, the empty catch returns the response with IsTransactionSuccess
            // never set to true. Callers should check that flag rather than SelectedAllItem.
            return response;
        }
    }
}
