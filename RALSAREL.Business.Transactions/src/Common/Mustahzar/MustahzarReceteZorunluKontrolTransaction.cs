/*
 * Asks a database function whether a prescription is mandatory for one product and reduces the
 * answer to the bool ReceteZorunlu.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages.Mustahzar;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Data;

namespace RALSAREL.Business.Transactions.Common.Mustahzar
{
    public class MustahzarReceteZorunluKontrolTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            MustahzarReceteZorunluKontrolRequest request = RequestMessage as MustahzarReceteZorunluKontrolRequest;
            MustahzarReceteZorunluKontrolResponse response = new MustahzarReceteZorunluKontrolResponse();
            var executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag bag = new ParameterBag();
                bag.AddNewParameter("_urun_id", request.urun_id);
                var result = executer.ExecuteSpReader("fun_mustahzar_temel_recete_zorunluluk_select", bag);
                // When the result has no value, ReceteZorunlu and IsTransactionSuccess keep their
                // initial values.
                if (result.HasValue)
                {
                    // Only the first column of the first row is read, and a database null becomes
                    // a null bool?.
                    bool? isReceteZorunlu = result.FirstTable.Rows[0].Field<bool?>(0);
                    // Null and false both give false, so ReceteZorunlu is true only when the
                    // database returns an explicit true.
                    response.ReceteZorunlu = isReceteZorunlu.HasValue && isReceteZorunlu.Value == true;
                    response.IsTransactionSuccess = true;
                }
            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;

            }


            return response;
        }
    }
}
