/*
 * Merges several patient records into one through the fun_hasta_birlestir database function and
 * writes a user-log entry about it. ExecuteTransaction sends the surviving patient's fields plus
 * the ID list. Only when that call completes without an exception does it keep the request in
 * logObject. GenerateLogObject must run afterwards: it builds one entry naming the surviving
 * patient and every merged ID, or nothing if the merge failed.
 */
using RALSAREL.Common.Constants.Enums;
using RALSAREL.Business.Transactions.Commercial.Current.Accounts;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CariBirlestir;
using RALSAREL.Common.Constants;
using RALSAREL.Common.Exceptions;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.ParameterHelper;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.StaticData;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System;
using System.Collections.Generic;

namespace RALSAREL.Business.Transactions.CariBirlestir
{
    public class HastaBirlestirTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Classifies the transaction under the Hasta function type with the Update operation type.
        /// </summary>
        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.Hasta; }
        }

        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.Update; }
        }
        /// <summary>
        /// Set only after a merge call that did not throw. A null value tells GenerateLogObject to
        /// write no entry.
        /// </summary>
        private HastaBirlestirRequest logObject;

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            HastaBirlestirRequest req = RequestMessage as HastaBirlestirRequest;
            HastaBirlestirResponse responseMessage = new HastaBirlestirResponse();
            // Outside the try block, so a failure while creating the executer is thrown to the
            // caller.
            var cmd = Build.GetCommandExecuter(true);
            try
            {
                // A request of another type makes req null. The resulting NullReferenceException
                // is caught below and returned as an error response.
                ParameterBag updateParameters = UpdateParametersBuilder.Build(req.Hasta);
                updateParameters.AddNewParameter("_hasta_id_list", req.IDList);
                // The result is not inspected; reaching the next line is what counts as success.
                var results = cmd.ExecuteSpReader("fun_hasta_birlestir", updateParameters);
                responseMessage.IsTransactionSuccess = true;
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
            // Recreated on every call, so no earlier entry survives into this one.
            TransactionLogs = new List<ralsarel_tbl_user_log>();
            if (logObject != null)
            {
                // With tckn T, adi A and IDList [7, 9], the text becomes "T A üzerinde 2 kart
                // birleştirildi. Birleştirilen kartlar: 7 9".
                string aciklama = logObject.Hasta.tckn +" " + logObject.Hasta.adi + " üzerinde " + logObject.IDList.Count.ToString() + " kart birleştirildi. Birleştirilen kartlar:";
                // Each ID is appended in list order, with a leading space. An empty list leaves
                // the count at 0 and the text ending at the colon.
                logObject.IDList.ForEach(x =>
                {
                    aciklama = aciklama +" " + x.ToString();
                });
                // The entry targets the surviving patient's id and name and uses the
                // CariBirlestirme operation type, the same one the doctor merge logs with.
                ralsarel_tbl_user_log userLogObject = new ralsarel_tbl_user_log
                {
                    aciklama = aciklama,
                    log_date = DateTime.Now,
                    log_time = DateTime.Now,
                    operation_type = (int)ProjectEnums.LogIslemTipleri.CariBirlestirme,
                    target_id = logObject.Hasta.id,
                    obj_name = logObject.Hasta.adi,
                    other = "Hasta Birleştir",
                    transaction_name = "HastaBirlestirTransaction"
                };
                TransactionLogs.Add(userLogObject);
            }
        }


    }
}
