/*
 * Lists ralsarel_view_kurum_indirim_eslestirme rows for the kurum id carried in an
 * ObjectSelectByIdRequest. It calls fun_kurum_indirim_eslestirme_select and places the resulting
 * array in SelectedByIdItem.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System.Xml.Serialization;

namespace RALSAREL.Business.Transactions.IndirimGruplari.KurumIndirimEslestirme
{
    public class KurumIndirimSelectByKurumTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// This value is sent as the database parameter name, so it must match the function's
        /// argument name.
        /// </summary>
        private const string kurumIdColumn = "_kurum_id";
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as ObjectSelectByIdRequest;
            var response = new ObjectSelectByIdResponse();

            // The id is read before the try block, so a null or differently typed request throws
            // to the caller rather than giving a false result.
            int kurumId = request.id;
            var transactionExecuter = Data.DependencyController.Build.GetCommandExecuter(
              transactionMode: true);

            try
            {
                ParameterBag queryParameters = new ParameterBag();
                queryParameters.AddNewParameter(kurumIdColumn, kurumId);

                var resultBag = transactionExecuter.ExecuteSpReader(
                    "fun_kurum_indirim_eslestirme_select",
                    queryParameters);

                // With no rows, the response gets no list and the success flag is not set to true
                // here.
                if (resultBag.HasValue)
                {
                    ralsarel_view_kurum_indirim_eslestirme[] kurumIndirimlist = MappingHelper.MapMultipleObjectToArray<ralsarel_view_kurum_indirim_eslestirme>(resultBag.FirstTable);



                    // SelectedByIdItem holds an array here, not a single entity, so callers must
                    // cast it accordingly.
                    response.SelectedByIdItem = kurumIndirimlist;
                    response.IsTransactionSuccess = true;
                }
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
