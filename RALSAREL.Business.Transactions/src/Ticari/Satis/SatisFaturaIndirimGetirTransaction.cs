/*
 * Reads a sales invoice's discount amount by its id and returns it as a decimal in
 * SelectedByIdItem.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class SatisFaturaIndirimGetirTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as ObjectSelectByIdRequest;
            var response = new ObjectSelectByIdResponse();
            ICommandExecuter iExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                ParameterBag iParameterBag = new ParameterBag();
                iParameterBag.AddNewParameter("_satis_id", request.id);
                // The procedure result is read at row 0, column 0 and converted with
                // ConvertHelper.StrToDecimal.
                var resultBag = iExecuter.ExecuteSpReader("fun_satis_fatura_iskonto_getir", iParameterBag);
                // With no rows, SelectedByIdItem stays unset while IsTransactionSuccess still
                // becomes true. Callers must tell "no discount row" apart from a value.
                if (resultBag.HasValue)
                {
                    var indirimTutar = ConvertHelper.StrToDecimal(resultBag.FirstTable.Rows[0][0].ToString());
                    response.SelectedByIdItem = indirimTutar;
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
