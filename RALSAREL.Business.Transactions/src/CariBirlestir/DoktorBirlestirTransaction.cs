/*
 * Merges several doctor records into one and records the merge in the user log. ExecuteTransaction
 * builds parameters from the surviving doctor entity, adds the list of IDs to merge, and calls the
 * fun_doktor_birlestir database function. Only after that call returns without an exception does
 * it store the request in logObject. GenerateLogObject reads that field to build one log entry, so
 * it must run after ExecuteTransaction; when the merge threw or never ran, the log list stays
 * empty. Any exception inside the try block becomes a failed response that carries the exception
 * message.
 */
using RALSAREL.Common.Constants.Enums;
using System;
using System.Collections.Generic;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Constants;
using RALSAREL.Common.Exceptions;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.ParameterHelper;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using RALSAREL.Entegration.Mediclaim;
using RALSAREL.Entegration.UpdateServiceEntegration;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.BusinessMessages.CariBirlestir;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Data.DBExecuter.DBBases;

namespace RALSAREL.Business.Transactions.CariBirlestir
{
    public class DoktorBirlestirTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Together with OperationType below, places this transaction under the Current function
        /// type with the Update operation type.
        /// </summary>
        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.Current; }
        }
        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.Update; }
        }
        /// <summary>
        /// Holds the request of the last successful merge. It stays null when the merge threw, and
        /// that is the condition GenerateLogObject checks before writing anything.
        /// </summary>
        private DoktorBirlestirRequest logObject;
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            DoktorBirlestirRequest req = RequestMessage as DoktorBirlestirRequest;
            DoktorBirlestirResponse responseMessage = new DoktorBirlestirResponse();
            // Created outside the try block, so a failure while obtaining the executer propagates
            // to the caller instead of becoming an error response.
            var cmd = Build.GetCommandExecuter(true);
            try
            {
                // If RequestMessage is not a DoktorBirlestirRequest, req is null and the
                // NullReferenceException raised here is caught and reported as an error response.
                ParameterBag updateParameters = UpdateParametersBuilder.Build(req.Doktor);
                updateParameters.AddNewParameter("_doktor_id_list", req.IDList);
                // The returned result is not read. Success means only that the call finished
                // without an exception.
                var results = cmd.ExecuteSpReader("fun_doktor_birlestir", updateParameters);
                responseMessage.IsTransactionSuccess = true;
                // Assigned after the success flag, so a thrown call never leaves a request behind
                // for logging.
                logObject = req;
            }
            catch (Exception ex)
            {
                responseMessage.HasErrorMessage = true;
                responseMessage.IsTransactionSuccess = false;
                responseMessage.ErrorMessageText = ex.Message;
            }
            return responseMessage;
        }
        protected override void GenerateLogObject()
        {
            // A fresh list on every call, so an entry from an earlier run never carries over.
            TransactionLogs = new List<ralsarel_tbl_user_log>();
            if (logObject != null)
            {
                // For example, diploma number 12345, adi value A and three merged IDs produce
                // "12345 A üzerinde 3 kart birleştirildi.". The individual IDs are not listed,
                // unlike the patient merge log.
                string aciklama = logObject.Doktor.doktor_diploma_tescil_no + " " + logObject.Doktor.adi + " üzerinde " + logObject.IDList.Count.ToString() + " kart birleştirildi.";
                // The log targets the surviving doctor's id and name, and is tagged with the
                // CariBirlestirme operation type. log_date and log_time each take their own
                // DateTime.Now reading.
                ralsarel_tbl_user_log userLogObject = new ralsarel_tbl_user_log
                {
                    aciklama = aciklama,
                    log_date = DateTime.Now,
                    log_time = DateTime.Now,
                    operation_type = (int)ProjectEnums.LogIslemTipleri.CariBirlestirme,
                    target_id = logObject.Doktor.id,
                    obj_name = logObject.Doktor.adi,
                    other = "Doktor Birleştir",
                    transaction_name = "DoktorBirlestirTransaction"
                };
                TransactionLogs.Add(userLogObject);
            }
        }
    }
}
