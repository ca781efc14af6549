/*
 * Adds each listed member to an SMS group. For every ralsarel_tmp_sms_hasta_bilgi in the request's
 * GrupUyeleri, it calls fun_sms_grup_uye_insert once with that hasta_id and the shared SmsGrupId.
 * FunctionType and OperationType label the transaction as an SMS insertion (Ekleme) for the base
 * class.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;
using System;
using System.Collections.Generic;
using RALSAREL.Common.Objects.BusinessMessages.Sms;
namespace RALSAREL.Business.Transactions.SMS.HastaSmsGrup
{
    public class SmsGrupHastaInsertTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.Objects.Enums.AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.SMS; }
        }
        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.Ekleme; }
        }
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest requestMessage = null)
        {
            SmsGrupHastaEkleResponse response = new SmsGrupHastaEkleResponse();
            SmsGrupHastaEkleRequest request = requestMessage as SmsGrupHastaEkleRequest;
            if (request != null)
            {

                // An empty list makes no database calls and still reports success.
                List<ralsarel_tmp_sms_hasta_bilgi> hastalar = request.GrupUyeleri;
                ICommandExecuter executer = Build.GetCommandExecuter(true);
                try
                {
                    // Each member is inserted in its own call. When one call throws, the loop
                    // stops and the response reports failure; earlier inserts are not undone here.
                    foreach (ralsarel_tmp_sms_hasta_bilgi hasta in hastalar)
                    {
                        ParameterBag parameters = new ParameterBag();
                        parameters.AddNewParameter("_hasta_id", hasta.hasta_id);
                        parameters.AddNewParameter("_sms_grup_id", request.SmsGrupId);
                        var result = executer.ExecuteSpReader("fun_sms_grup_uye_insert", parameters);
                        // The converted value is discarded. The conversion throws only when no row
                        // comes back or the first cell cannot be converted to Int32, and that
                        // exception lands in the catch below.
                        Convert.ToInt32(result.FirstTable.Rows[0][0]);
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
