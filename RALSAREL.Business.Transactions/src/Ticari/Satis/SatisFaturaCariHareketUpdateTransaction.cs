/*
 * Applies corrected sales data by generating one SQL command from the edited QR code list and the
 * current sales prescription, then running it as a non-query. Success means only that execution
 * raised no exception. On failure the exception is saved through SystemHelpers before the false
 * flag is returned.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DependencyController;
using RALSAREL.Common.Helpers.CodeBuilders;
using RALSAREL.Common.Helpers;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class SatisFaturaCariHareketUpdateTransaction : BaseBusinessTransaction
    {
        #region override methods

        /// <summary>
        /// The function and operation types classify this transaction as a sales edit made under
        /// the listed function type.
        /// </summary>
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.MEDULA_ISLEMS_AL;
            }
        }


        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.SATIS_DUZENLEME;
            }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A request of another type casts to null, and the access inside the try block turns
            // that into a logged failure.
            var requestMessage = RequestMessage as MedulaSatisDuzenlemeRequest;
            var response = new MedulaSatisDuzenlemeResponse();
            var commandExecutor = Build.GetCommandExecuter(true);
            try
            {
                // sql komutu hazırlanır
                var sqlCmd = CommandBuilderHelper.GenerateMedulaDuzenlemeSql(requestMessage.DuzenlenmisKarekodListesi, requestMessage.GuncelSatisRecete);
                // komut çalıştırılır.
                commandExecutor.ExecuteCommandNonReader(sqlCmd);
                // No affected-row count is checked, so a command that changes nothing still
                // succeeds.
                response.IsTransactionSuccess = true;
            }
            catch (Exception exception)
            {
                // The exception is logged before the flag is cleared, so failures can be traced
                // afterwards.
                SystemHelpers.SaveExceptionLog(exception);
                response.IsTransactionSuccess = false;
            }
            return response;
        }

        #endregion
    }
}
