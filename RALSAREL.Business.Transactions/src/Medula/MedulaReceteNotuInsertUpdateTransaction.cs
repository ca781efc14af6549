/*
 * Sends a prescription note to fun_medula_recete_notu_insert_or_update, with parameters built from
 * the note object by UpdateParametersBuilder, and reports whether the call produced a result.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.ParameterHelper;
using RALSAREL.Common.Objects.Commercial;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;

namespace RALSAREL.Business.Transactions.Medula
{
    public class MedulaReceteNotuInsertUpdateTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as ObjectInsertRequest;
            var response = new ObjectInsertResponse();

            try
            {
                var db = Data.DependencyController.Build.GetCommandExecuter(true);
                // If InsertItem is not a ralsarel_tbl_medula_recete_notu, the cast yields null and
                // that null is passed to the builder.
                var p = UpdateParametersBuilder.Build(request.InsertItem as ralsarel_tbl_medula_recete_notu);

                // Unlike the select transactions, success here needs a result whose HasValue is
                // true. Without one, IsTransactionSuccess is not set and keeps whatever value the
                // new response started with, and nothing from the result is copied back.
                var result = db.ExecuteSpReader("fun_medula_recete_notu_insert_or_update", p);

                if (result.HasValue)
                {
                    response.IsTransactionSuccess = true;
                }
            }
            catch (Exception e)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
