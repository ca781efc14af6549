/*
 * Fetches one value for a sales invoice id. fun_satis_islem_no_getir is called with request.id,
 * and the first column of the first row becomes SelectedByIdItem, as a string with trailing spaces
 * removed.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class GetSatisIslemNoTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as ObjectSelectByIdRequest;
            var response = new ObjectSelectByIdResponse();
            var commandExecuter = request.OpenCommandExecuter == null ? Build.GetCommandExecuter() : request.OpenCommandExecuter;
            try
            {
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter("_satis_fatura_id", request.id);
                var result = commandExecuter.ExecuteSpReader("fun_satis_islem_no_getir", parameters);
                if (result.HasValue)
                {
                    // A DBNull cell becomes an empty string through ToString.
                    var islemNo = result.FirstTable.Rows[0][0].ToString();
                    // TrimEnd(' ') strips only trailing space characters, so "A-17   " becomes
                    // "A-17"; leading spaces and trailing tabs stay.
                    response.SelectedByIdItem = islemNo.TrimEnd(' ');
                }
                response.IsTransactionSuccess = true;
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
