/*
 * Runs the stored function fun_takvim_appointment_cek_senet_uyari_delete for one
 * ralsarel_tbl_takvim_appointment, passing its id and islem_tipi. The outcome is reported only
 * through IsTransactionSuccess on an ObjectDeleteResponse.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Takvim
{
    public class TakvimCariHareketUyariDelete : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as ObjectDeleteRequest;
            var response = new ObjectDeleteResponse();
            ICommandExecuter cmd = Data.DependencyController.Build.GetCommandExecuter();

            ralsarel_tbl_takvim_appointment takvimappointment;
            try
            {
                // A null DeleteItem skips the database call and returns failure. The
                // ExecuteSpReader result is never inspected, so success here means only that
                // nothing threw.
                if (request.DeleteItem != null)
                {
                    // The as-cast yields null if DeleteItem is some other type. Reading id on the
                    // next lines then throws, and the catch turns that into a failed response.
                    takvimappointment = request.DeleteItem as ralsarel_tbl_takvim_appointment;

                    ParameterBag parameterBag = new ParameterBag();
                    parameterBag.AddNewParameter("_id", takvimappointment.id);
                    parameterBag.AddNewParameter("_islem_tipi", takvimappointment.islem_tipi);
                    cmd.ExecuteSpReader("fun_takvim_appointment_cek_senet_uyari_delete", parameterBag);
                    response.IsTransactionSuccess = true;
                }
                else
                {
                    response.IsTransactionSuccess = false;
                }
            }
            catch
            {
                // Any exception is swallowed without logging and reported only as false. This
                // covers a null request, a failed cast, parameter building or the database call.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
