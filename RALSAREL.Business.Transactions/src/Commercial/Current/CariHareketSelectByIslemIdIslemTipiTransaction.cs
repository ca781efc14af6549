/*
 * Looks up the ralsarel_tbl_cari_hareket_v2 rows tied to the request's islemId and islemTipi by
 * calling fun_cari_hareket_selectbyalissatisid and maps the first result table into cariHareket.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data;
using RALSAREL.Common.Helpers;

using static RALSAREL.Common.BusinessMessages.Current.CariHareketSelectByIslemIdIslemTipiResponse;

namespace RALSAREL.Business.Transactions.Commercial.Current
{
    public class CariHareketSelectByIslemIdIslemTipiTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Names under which the two request values are added to the parameter bag for the function
        /// call.
        /// </summary>
        private const string CS_ISLEM_TIPI_PARAMETER = "_islem_tipi";
        private const string CS_ISLEM_ID_PARAMETER = "_islem_id";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {

            var TransactionRequestMessage =
                RequestMessage as CariHareketSelectByIslemIdIslemTipiRequest;

            var TransactionResponseMessage = new CariHareketSelectByIslemIdIslemTipiResponse();

            var islemId = TransactionRequestMessage.islemId;
            var islemTipi = TransactionRequestMessage.islemTipi;

            ICommandExecuter CurrentExecuter;
            // Obtained outside the try block, so a failure here reaches the caller as an exception
            // rather than a false flag.
            CurrentExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag CurrentParameters = new ParameterBag();

                CurrentParameters.AddNewParameter(CS_ISLEM_ID_PARAMETER, islemId);

                CurrentParameters.AddNewParameter(CS_ISLEM_TIPI_PARAMETER, islemTipi);

                var CurrentResult = CurrentExecuter.ExecuteSpReader("fun_cari_hareket_selectbyalissatisid", CurrentParameters);

                if (CurrentResult.HasValue)
                {
                    TransactionResponseMessage.cariHareket = MappingHelper.MapMultipleObject<ralsarel_tbl_cari_hareket_v2>(CurrentResult.FirstTable);

                    // Success is set only inside this branch, so a call that returns no rows never
                    // sets IsTransactionSuccess to true.
                    TransactionResponseMessage.IsTransactionSuccess = true;
                }
            }
            catch
            {
                // Exceptions are swallowed; cariHareket may be unset, and only the false flag
                // reports the failure.
                TransactionResponseMessage.IsTransactionSuccess = false;
            }

            return TransactionResponseMessage;
        }
    }
}
