/*
 * Runs the command that CommandBuilderHelper.GenerateTopluFaturaIskontoAyarla builds from the
 * request, executing it without reading any result. The executer lives in an instance field that
 * each call overwrites. The property overrides place the transaction under SatisIslemiModulu as an
 * Update operation.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.CodeBuilders;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class SatisTopluFaturaIskontoAyarla : BaseBusinessTransaction
    {
        /// <summary>
        /// This field is set at the start of every ExecuteTransaction call rather than in a
        /// constructor, so it holds whatever executer the latest call obtained.
        /// </summary>
        private RALSAREL.Data.DBExecuter.Interfaces.ICommandExecuter _iExecuter;

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            SatisTopluFaturaIskontoUygulaRequest iRequest = RequestMessage as SatisTopluFaturaIskontoUygulaRequest;
            SatisTopluFaturaIskontoUygulaResponse iResponse = new SatisTopluFaturaIskontoUygulaResponse();
            
            try
            {

                // The executer is obtained inside the try, so a failure to build it is also caught
                // and logged below.
                _iExecuter = Build.GetCommandExecuter(true);


                var iCommand = CommandBuilderHelper.GenerateTopluFaturaIskontoAyarla(iRequest);
                _iExecuter.ExecuteCommandNonReader(iCommand, false);

                iResponse.IsTransactionSuccess = true;


            }
            catch (Exception iEx)
            {
                // Failures go to SystemHelpers.SaveExceptionLog with an empty second argument.
                // IsTransactionSuccess is not set in this path, so the response keeps the value it
                // was created with.
                SystemHelpers.SaveExceptionLog(iEx, "");
            }

            return iResponse;
        }

        protected void GenerateLogObjectForInsert()
        {

        }

        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.SatisIslemiModulu; }
        }

        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.Update; }
        }
    }
}
