/*
 * Inserts a doctor row through fun_cari_doktor_insert and returns the same item carrying its new
 * id. A parameter bag is built from the item's fields, and the first cell the procedure returns is
 * read as the id. Any exception in that span is logged and becomes a false flag. The executer is
 * either the caller's open one or a newly built one.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.Commercial.Current.Doctor
{
    /// <summary>
    /// Inserts a doctor record and writes the database-assigned id back onto the item.
    /// </summary>
    public class DoctorCurrentInsertTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectInsertRequest objectInsertRequest = RequestMessage as ObjectInsertRequest;
            ObjectInsertResponse objectInsertResponse = new ObjectInsertResponse();


            // The request is dereferenced before the try, so a request that is not an
            // ObjectInsertRequest throws to the caller instead of coming back as a false flag.
            ralsarel_tbl_cari_doktor drDoctor = objectInsertRequest.InsertItem as ralsarel_tbl_cari_doktor;
            
            // An open executer on the request is reused so the insert can join the caller's work.
            ICommandExecuter commandExecuter = objectInsertRequest.OpenCommandExecuter == null ? RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true) : objectInsertRequest.OpenCommandExecuter;
            try
            {
                ParameterBag parameterBag = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder.Build<ralsarel_tbl_cari_doktor>(drDoctor);
                ResultBag resultBag = commandExecuter.ExecuteSpReader("fun_cari_doktor_insert", parameterBag);

                // The flag is set before the id is read. With no rows, the item comes back
                // unchanged and still reports success. If converting Rows[0][0] fails, control
                // drops into the catch with InsertedItem already set.
                objectInsertResponse.IsTransactionSuccess = true;
                objectInsertResponse.InsertedItem = drDoctor;
                if (resultBag.HasValue)
                {
                    (objectInsertResponse.InsertedItem as ralsarel_tbl_cari_doktor).id = Convert.ToInt32(resultBag.FirstTable.Rows[0][0]);
                }
            }
            catch (Exception exception)
            {
                // Unlike the other transactions here, this one logs the exception before reporting
                // failure.
                SystemHelpers.SaveExceptionLog(exception, "");
                objectInsertResponse.IsTransactionSuccess = false;
            }
            return objectInsertResponse;
        }

        /// <summary>
        /// Access is checked as an insert on the Cari function.
        /// </summary>
        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.Cari; }
        }
        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.Insert; }
        }
    }
}
