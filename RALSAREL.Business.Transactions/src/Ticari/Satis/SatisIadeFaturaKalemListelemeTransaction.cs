/*
 * Lists the line items of one sales-return invoice. It passes the request's invoice id to a stored
 * procedure and maps the first result table into the response list. Success is set to true only
 * when the reader reports a value, and any exception sets it to false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Linq;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class SatisIadeFaturaKalemListelemeTransaction : BaseBusinessTransaction
    {
        #region Methods

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // If the message is not this request type, `as` gives null, and reading FaturaId
            // inside the try throws; the catch then reports failure.
            var CurrentRequest = RequestMessage as SatisIadeFaturaKalemListelemeRequest;

            var Response = new SatisIadeFaturaKalemListelemeResponse();

            var ioInstance = Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                var parameters = new Data.DBExecuter.DBHelpers.ParameterBag();
                parameters.AddNewParameter("_id", CurrentRequest.FaturaId);
                var resultBag = ioInstance.ExecuteSpReader("fun_satis_iade_fatura_kalem_select_all",
                    parameters);

                // When no result comes back, the list stays unset and the success flag is never
                // set to true here.
                if (resultBag.HasValue)
                {
                    Response.IsTransactionSuccess = true;

                    Response.SatisIadeKalemList = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_satis_iade_fatura_kalem>(resultBag.FirstTable).ToList();
                }
            }
            catch (Exception)
            {
                Response.IsTransactionSuccess = false;
            }

            return Response;
        }

        #endregion
    }
}
