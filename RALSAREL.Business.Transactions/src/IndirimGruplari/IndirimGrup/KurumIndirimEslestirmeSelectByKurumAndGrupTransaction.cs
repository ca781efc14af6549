/*
 * Fetches the row matching a given KurumId and IndirimGrupId pair via
 * fun_indirim_grup_select_kurum_indirim_grup. It maps that row onto a
 * ralsarel_tbl_kurum_indirim_eslestirme in the response's Eslestirme property.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.IndirimGruplar;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System.Xml.Serialization;

namespace RALSAREL.Business.Transactions.IndirimGruplari.IndirimGrup
{
    public class KurumIndirimEslestirmeSelectByKurumAndGrupTransaction : BaseBusinessTransaction
    {
        private const string IdentifyColumnField = "id";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A null or differently typed request makes the parameter reads below throw, and the
            // catch reports that as false.
            var request = RequestMessage as KurumIndirimEslestirmeSelectByKurumAndGrupRequest;
            var response = new KurumIndirimEslestirmeSelectByKurumAndGrupResponse();

            var transactionExecuter = Data.DependencyController.Build.GetCommandExecuter(
                transactionMode: true);
            
            try
            {

                ParameterBag queryParameters = new ParameterBag();
                queryParameters.AddNewParameter("_kurum_id", request.KurumId);
                queryParameters.AddNewParameter("_indirim_grup_id", request.IndirimGrupId);
                var resultBag = transactionExecuter.ExecuteSpReader(
                    "fun_indirim_grup_select_kurum_indirim_grup",
                    queryParameters);


                // With no row, neither Eslestirme nor the success flag is assigned here.
                if (resultBag.HasValue)
                {
                    // Only the first row is mapped; extra rows for the same pair are ignored.
                    response.Eslestirme = MappingHelper.MapSingleObject<ralsarel_tbl_kurum_indirim_eslestirme>(
                        resultBag.FirstTable.Rows[0]);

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
