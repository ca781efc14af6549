/*
 * Applies one database update built by CommandBuilderHelper.GenerateMedulaDuzenlemeSql from the
 * request's DuzenlenmisKarekodListesi and GuncelSatisRecete, run as a non-reader command. The
 * response succeeds when nothing throws.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.CodeBuilders;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;
using RALSAREL.Business.Transactions.Ticari.Satis;
using System;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class MedulaSatisDuzenleTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Overrides the base function and operation types with MedulaSatisDuzenleme and
        /// YetkiliGiris, which is what any reader of these properties sees for this transaction.
        /// </summary>
        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.MedulaSatisDuzenleme; }
        }

        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.YetkiliGiris; }
        }


        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as MedulaSatisDuzenlemeRequest;
            var response = new MedulaSatisDuzenlemeResponse();
            ICommandExecuter commandExecuter = Build.GetCommandExecuter();
            try
            {
                var updateCommand = CommandBuilderHelper.GenerateMedulaDuzenlemeSql(request.DuzenlenmisKarekodListesi, request.GuncelSatisRecete);

                commandExecuter.ExecuteCommandNonReader(updateCommand);

                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // Before the response is marked failed, the exception is passed to
                // SystemHelpers.SaveExceptionLog with an empty second argument.
                SystemHelpers.SaveExceptionLog(ex, "");
                response.IsTransactionSuccess = false;
            }
            return response;
        }

    }
}
