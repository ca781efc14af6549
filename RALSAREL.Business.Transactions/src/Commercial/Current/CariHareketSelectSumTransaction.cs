/*
 * Reads the movement rows that fun_cari_hareket_for_update returns for one id. The request's id is
 * sent as "_fatura_id", and the mapped rows go into SelectedByIdItem. Unlike the by-account
 * lookup, success is reported even when no rows come back.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.StaticData;
using RALSAREL.Data;
using RALSAREL.Common.Helpers;

namespace RALSAREL.Business.Transactions.Commercial.Current
{
    public class CariHareketSelectSumTransaction : BaseBusinessTransaction
    {
        #region Overrides

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {

            var requestMessage = RequestMessage as ObjectSelectByIdRequest;
            var responseMessage = new ObjectSelectByIdResponse();
            try
            {
                var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

                ParameterBag parameter = new ParameterBag();
                // The generic id from ObjectSelectByIdRequest is passed under the "_fatura_id"
                // parameter name.
                parameter.AddNewParameter("_fatura_id", requestMessage.id);

                var resultBag = commandExecuter.ExecuteSpReader("fun_cari_hareket_for_update", parameter);

                if (resultBag.HasValue)
                {
                    // MapMultipleObject maps the whole first table, so SelectedByIdItem holds the
                    // collection and not a single row.
                    responseMessage.SelectedByIdItem = RALSAREL.Common.Helpers.MappingHelper.MapMultipleObject<ralsarel_tbl_cari_hareket_v2>(resultBag.FirstTable);
                }
                // Set outside the HasValue check, so an empty result still counts as success with
                // SelectedByIdItem left unassigned.
                responseMessage.IsTransactionSuccess = true;
            }
            catch
            {

                responseMessage.IsTransactionSuccess = false;

            }
            return responseMessage;
        }

        #endregion
    }
}
