/*
 * Fetches statement rows for one cari id within a date range by calling
 * fun_cari_dokum_pos_ozet_getir. Every row of the first result table is mapped into a
 * ralsarel_tmp_cari_dokum array and stored in SelectedByCurrentIdItems. The four request values go
 * in as named parameters, in the order the constants list them. FunctionType and OperationType are
 * not overridden here, so whatever the base class supplies applies. Exceptions inside the try come
 * back as a failed response.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Current;

using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Commercial.Current.Bank
{
    //Banka Hesap Dokum
    public class BankaPosHesapDokumSelectByIdTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// These four names must match the stored function's argument names. The request values are
        /// passed unchanged, with no check that the start date comes before the end date.
        /// </summary>
        const string CS_SELECT_PARAMETER = "_cari_id";
        const string CS_START_DATE = "_start_date";
        const string CS_END_DATE = "_end_date";
        /// <summary>
        /// Carries request.TumunuGetir. How it widens or narrows the result is decided inside the
        /// stored function.
        /// </summary>
        const string CS_TUMUNU_GETIR = "_tumunu_getir";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A request of another type becomes null here. It then throws at request.CariId inside
            // the try, and that exception is caught and reported as failure.
            BankaPosDokumCariRequest request = RequestMessage as BankaPosDokumCariRequest;
            ObjectSelectByCurrentIdResponse responseMessage = new ObjectSelectByCurrentIdResponse();
            ICommandExecuter executer = Build.GetCommandExecuter();
            try
            {
                var SpParameters = new RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag();
                SpParameters.AddNewParameter(BankaPosHesapDokumSelectByIdTransaction.CS_SELECT_PARAMETER, request.CariId);
                SpParameters.AddNewParameter(BankaPosHesapDokumSelectByIdTransaction.CS_START_DATE, request.IslemTarihiBaslangic);
                SpParameters.AddNewParameter(BankaPosHesapDokumSelectByIdTransaction.CS_END_DATE, request.IslemTarihiBitis);
                SpParameters.AddNewParameter(BankaPosHesapDokumSelectByIdTransaction.CS_TUMUNU_GETIR, request.TumunuGetir);

                var resultBag = executer.ExecuteSpReader("fun_cari_dokum_pos_ozet_getir", SpParameters);

                // With no returned value, SelectedByCurrentIdItems is left unassigned but success
                // is still reported, so an empty result and a filled one both return true.
                if (resultBag.HasValue)
                {
                    responseMessage.SelectedByCurrentIdItems = MappingHelper.MapMultipleObjectToArray<ralsarel_tmp_cari_dokum>(resultBag.FirstTable);
                }

                responseMessage.IsTransactionSuccess = true;
            }
            catch
            {
                responseMessage.IsTransactionSuccess = false;
            }
            return responseMessage;
        }
    }
}
