/*
 * Looks up a single group id for the request's KullaniciId and KurumId by calling
 * fun_indirim_varsayilan_select_kullanici_kurum with the _kullanici_id and _kurum_id parameters.
 * The result is returned as IndirimOraniGrupId.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.IndirimGruplar;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.IndirimGruplari.IndirimGrup
{
    public class IndirimGrupSelectDefaultByUserTransaction : BaseBusinessTransaction
    {
        private const string IdentifyColumnField = "id";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as KurumIndirimUserDefaultSelectRequest;
            var response = new KurumIndirimUserDefaultSelectResponse();
            var transactionExecuter = Data.DependencyController.Build.GetCommandExecuter(
         transactionMode: true);

            try
            {


                ParameterBag queryParameters = new ParameterBag();
                queryParameters.AddNewParameter("_kullanici_id", request.KullaniciId);
                queryParameters.AddNewParameter("_kurum_id", request.KurumId);

                var resultBag = transactionExecuter.ExecuteSpReader(
                    "fun_indirim_varsayilan_select_kullanici_kurum",
                    queryParameters);



               
                // When no row comes back, neither the id nor the success flag is assigned here.
                if (resultBag.HasValue)
                {
                    // Takes the first column of the first row and converts it through its string
                    // form. For example, a cell holding 7 becomes "7" and then 7. A DBNull cell
                    // becomes an empty string, which fails conversion and falls into the catch.
                    response.IndirimOraniGrupId = System.Convert.ToInt32(resultBag.FirstTable.Rows[0][0].ToString());

                    response.IsTransactionSuccess = true;
                }
            }
            catch
            {
                // On any failure the id is forced to 0, so callers see a defined value alongside
                // the false flag.
                response.IndirimOraniGrupId = 0;
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
