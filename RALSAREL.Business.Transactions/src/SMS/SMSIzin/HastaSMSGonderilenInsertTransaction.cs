/*
 * Inserts one ralsarel_tbl_hasta_sms_gonderilen row. InsertParametersBuilder builds the parameters
 * from the item's properties and fun_hasta_sms_gonderilen_insert runs. The id read from its result
 * is written back onto the same object, which is then returned as InsertedItem.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.ParameterHelper;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.SMS.SMSIzin
{
    public class HastaSMSGonderilenInsertTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Unlike the list transactions beside it, this one overrides both the function type and
        /// the operation type of the base class.
        /// </summary>
        public override RALSAREL.Common.Objects.Enums.AuthenticationFunctionType FunctionType
        {
            get { return RALSAREL.Common.Objects.Enums.AuthenticationFunctionType.FIRMA_MANAGEMENT; }
        }

        public override RALSAREL.Common.Objects.Enums.AuthenticationOperationType OperationType
        {
            get { return RALSAREL.Common.Objects.Enums.AuthenticationOperationType.INSERT; }
        }

        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {

            ObjectInsertRequest CurrentRequest = RequestMessage as ObjectInsertRequest;
            ObjectInsertResponse CurrentResponse = new ObjectInsertResponse();

            ralsarel_tbl_hasta_sms_gonderilen InsertHastaGonderilen = CurrentRequest.InsertItem as ralsarel_tbl_hasta_sms_gonderilen;
            var Executer = CurrentRequest.OpenCommandExecuter == null ? RALSAREL.Data.DependencyController.Build.GetCommandExecuter(IsCommand: true) : CurrentRequest.OpenCommandExecuter;

            try
            {
                // The builder is handed the casted item as is, so the item must be a
                // ralsarel_tbl_hasta_sms_gonderilen for its properties to become parameters.
                ParameterBag DataParameters = InsertParametersBuilder.Build(InsertHastaGonderilen);

                var result = Executer.ExecuteSpReader(RALSAREL.Common.Constants.SPNames.fun_hasta_sms_gonderilen_insert, DataParameters);

                if (result.HasValue)
                {
                    // The first column of the first row is taken as the new id; if it returns 42,
                    // the item's id becomes 42. With no result the id keeps the value the caller
                    // set, and success is still reported.
                    InsertHastaGonderilen.id = Convert.ToInt32(result.FirstTable.Rows[0][0]);
                }
                CurrentResponse.IsTransactionSuccess = true;
                // InsertedItem is the same instance the request carried, so the caller's own
                // object also sees the new id.
                CurrentResponse.InsertedItem = InsertHastaGonderilen;
            }
            catch (Exception)
            {
                CurrentResponse.IsTransactionSuccess = false;
            }

            return CurrentResponse;
        }
    }
}
