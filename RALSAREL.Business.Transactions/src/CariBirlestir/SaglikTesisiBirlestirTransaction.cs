/*
 * Merges several health-facility cards through fun_saglik_tesisi_birlestir and prepares a log
 * entry for the merge. ExecuteTransaction builds update parameters from the request's SaglikTesisi
 * record and adds the IDList as one more parameter. It runs the stored function and, only after
 * that returns, keeps the request in logObject. GenerateLogObject reads that field to build the
 * entry, so it has something to log only after a successful ExecuteTransaction on the same
 * instance.
 */
using RALSAREL.Common.Constants.Enums;
using System;
using System.Collections.Generic;
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CariBirlestir;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.CariBirlestir
{
    public class SaglikTesisiBirlestirTransaction : BaseBusinessTransaction
    {
        private SaglikTesisiRequest logObject;
        
        #region Methods

        /// <summary>
        /// Reports this transaction as an UPDATE under the SAGLIK_TESISI_ISLEMLERI function type.
        /// </summary>
        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.SAGLIK_TESISI_ISLEMLERI; }
        }

        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.UPDATE; }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = default(BaseBusinessRequest))
        {
            SaglikTesisiRequest CurrentRequest = RequestMessage as SaglikTesisiRequest;
            SaglikTesisiResponse businessResponse = new SaglikTesisiResponse();
            var executer = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                // The facility record supplies the update parameters, and the id list travels
                // separately as _saglik_tesisi_id_list.
                var parameterBag = ParameterHelper.UpdateParametersBuilder.Build(CurrentRequest.SaglikTesisi);
                parameterBag.AddNewParameter("_saglik_tesisi_id_list", CurrentRequest.IDList);

                executer.ExecuteSpReader("fun_saglik_tesisi_birlestir", parameterBag);

                businessResponse.IsTransactionSuccess = true;
                logObject = CurrentRequest;
            }
            catch(Exception ex)
            {
                businessResponse.HasErrorMessage = true;
                businessResponse.IsTransactionSuccess = false;
                businessResponse.ErrorMessageText = ex.Message;
            }

            return businessResponse;
        }

        protected override void GenerateLogObject()
        {
            // The list is replaced even when logObject is null, so a failed merge leaves
            // TransactionLogs empty rather than holding an older entry.
            this.TransactionLogs = new List<ralsarel_tbl_user_log>();
            if (logObject != null)
            {
                // For example, hastaneno "12", hastaneadi "Merkez" and three ids give "12 Merkez
                // üzerinde 3 kart birleştirildi."
                string className = logObject.SaglikTesisi.hastaneno + " " + logObject.SaglikTesisi.hastaneadi + " üzerinde " + logObject.IDList.Count.ToString() + " kart birleştirildi.";

                ralsarel_tbl_user_log logItem = new ralsarel_tbl_user_log();
                logItem.aciklama = className;
                logItem.log_date = DateTime.Now;
                logItem.log_time = DateTime.Now;
                logItem.operation_type = (int)ProjectEnums.LogIslemTipleri.CariBirlestirme;
                logItem.target_id = logObject.SaglikTesisi.id;
                logItem.obj_name = logObject.SaglikTesisi.hastaneadi;
                logItem.other = "Sağlık Tesisi Birleştir";
                logItem.transaction_name = "SaglikTesisiBirlestirTransaction";
                TransactionLogs.Add(logItem);
            }
        }

        #endregion
    }
}
