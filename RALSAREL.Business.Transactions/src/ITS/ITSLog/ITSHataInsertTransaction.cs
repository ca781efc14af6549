/*
 * Passes the fields of one ITS error record to the fun_qr_kod_its_hata_insert_update database
 * function and reads back a single value as the record's id. The caller receives the same object
 * it sent, now carrying that id.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers.ParameterHelper;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.ITS.ITSLog
{
    public class ITSHataInsertTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Inserts or updates one ITS error record and writes the database id back onto the same
        /// object.
        /// </summary>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectInsertRequest myRequest = RequestMessage as ObjectInsertRequest;
            ObjectInsertResponse myResponse = new ObjectInsertResponse();
            // The `as` cast gives null when InsertItem is of another type, so the record must be a
            // ralsarel_tbl_qr_kod_its_hata.
            var streamLog = myRequest.InsertItem as ralsarel_tbl_qr_kod_its_hata;
            var executer = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var myParameters = InsertParametersBuilder.Build(streamLog);
                var res = executer.ExecuteSpReader("fun_qr_kod_its_hata_insert_update", myParameters);

                // Set before the result check, so a call that returns no value still echoes the
                // item back with its id unchanged.
                myResponse.InsertedItem = streamLog;

                if (res.HasValue)
                {
                    (myResponse.InsertedItem as ralsarel_tbl_qr_kod_its_hata).id = Convert.ToInt32(res.FirstTable.Rows[0][0]);
                    myResponse.IsTransactionSuccess = true;
                }
            }
            catch
            {
                // Any exception, such as one from building parameters or converting the id, only
                // clears the flag; nothing is logged.
                myResponse.IsTransactionSuccess = false;
            }

            return myResponse;
        }
    }
}
