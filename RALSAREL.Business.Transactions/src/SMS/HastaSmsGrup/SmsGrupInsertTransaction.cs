/*
 * Creates a text group. The request's group name, record date and user id go to a stored function,
 * whose first cell is read as an integer and copied to GrupId when it is -1 or positive.
 * FunctionType and OperationType report the SMS function and the Ekleme operation. A request of
 * another type returns a response with IsTransactionSuccess unset, and any failure in the call or
 * in reading the cell is reported only as IsTransactionSuccess false.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;
using System;
using RALSAREL.Common.Objects.BusinessMessages.Sms;
namespace RALSAREL.Business.Transactions.SMS.HastaSmsGrup
{
    /// <summary>
    /// Creates a text group and returns its id from the database.
    /// </summary>
    public class SmsGrupInsertTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.Objects.Enums.AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.SMS; }
        }
        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.Ekleme; }
        }
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            SmsGrupEkleRequest request = RequestMessage as SmsGrupEkleRequest;
            SmsGrupEkleResponse response = new SmsGrupEkleResponse();
            if (request != null)
            {
                var grup = request.GrupBilgisi;
                // The executer is built outside the try, so a failure while building it is not
                // caught here and reaches the caller.
                ICommandExecuter executer = Build.GetCommandExecuter(true);
                try
                {
                    ParameterBag parameters = new ParameterBag();
                    parameters.AddNewParameter("_sms_grup_adi", grup.sms_grup_adi);
                    parameters.AddNewParameter("_kayit_tarihi", grup.kayit_tarihi);
                    parameters.AddNewParameter("_kullanici_id", grup.kullanici_id);
                    var result = executer.ExecuteSpReader("fun_sms_grup_insert", parameters);
                    // Rows[0][0] throws when the result has no rows, and Convert.ToInt32 throws on
                    // a non-numeric or DBNull cell; both end in the catch. For example, a cell of
                    // 42 gives GrupId 42.
                    int mesaj = Convert.ToInt32(result.FirstTable.Rows[0][0]); 
                    // -1 is passed on as the group id, while 0 or other negatives leave GrupId
                    // untouched; in every case the call is still marked successful.
                    if (mesaj == -1)
                    { 
                        response.GrupId = -1;
                    }
                    else if (mesaj > 0)
                    {
                        response.GrupId = mesaj;
                    }
                    response.IsTransactionSuccess = true;
                }
                catch (Exception)
                {
                    response.IsTransactionSuccess = false;
                }
            }
            return response;
        }
    }
}
