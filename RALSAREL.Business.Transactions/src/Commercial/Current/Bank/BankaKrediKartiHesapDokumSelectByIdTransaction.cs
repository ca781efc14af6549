/*
 * Fetches statement rows from fun_cari_dokum_hesap_ozet_getir for the id sent as
 * _banka_kredi_kart_id, limited by a start date, an end date and the _tumunu_getir flag, all taken
 * from a BankaPosDokumRequest. The rows are mapped into ralsarel_tmp_cari_dokum objects and
 * returned as SelectedByCurrentIdItems.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Commercial.Current.Bank
{
    public class BankaKrediKartiHesapDokumSelectByIdTransaction : BaseBusinessTransaction
    {
        const string CS_SELECT_PARAMETER = "_banka_kredi_kart_id";
        const string CS_START_DATE = "_start_date";
        const string CS_END_DATE = "_end_date";
        const string CS_TUMUNU_GETIR = "_tumunu_getir";        
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            BankaPosDokumRequest request = RequestMessage as BankaPosDokumRequest;
            ObjectSelectByCurrentIdResponse response = new ObjectSelectByCurrentIdResponse();
            ICommandExecuter mExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                ParameterBag parameters = new ParameterBag();
                // The id parameter is filled from request.CariId. A message of another type makes
                // request null, so this line throws and the catch reports failure.
                parameters.AddNewParameter(CS_SELECT_PARAMETER, request.CariId);
                // Both dates pass through ConvertHelper.DateMinDateFixer before being sent, rather
                // than going out exactly as the request holds them.
                parameters.AddNewParameter(CS_START_DATE, ConvertHelper.DateMinDateFixer(request.StartDate));
                parameters.AddNewParameter(CS_END_DATE, ConvertHelper.DateMinDateFixer(request.EndDate));
                parameters.AddNewParameter(CS_TUMUNU_GETIR, request.TumunuGetir);
                var mResult = mExecuter.ExecuteSpReader("fun_cari_dokum_hesap_ozet_getir", parameters);
                // When no rows come back, SelectedByCurrentIdItems is left untouched, yet
                // IsTransactionSuccess still becomes true.
                if (mResult.HasValue)
                {
                    response.SelectedByCurrentIdItems = MappingHelper.MapMultipleObjectToArray<ralsarel_tmp_cari_dokum>(mResult.FirstTable);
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
