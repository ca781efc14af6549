/*
 * Inserts one ralsarel_tbl_takvim_appointment through fun_takvim_appointment_insert_cari_uyari.
 * The parameter bag is built from the object's properties by the shared insert builder, and the
 * same object is echoed back in the response.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Takvim
{
    public class TakvimCariHareketUyariInsert : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {

            var request = RequestMessage as ObjectInsertRequest;
            var response = new ObjectInsertResponse();
            // These lines run before the try. A request that is not an ObjectInsertRequest
            // therefore throws out of the method instead of returning a failed response.
            ralsarel_tbl_takvim_appointment tblappointment = request.InsertItem as ralsarel_tbl_takvim_appointment;
            ICommandExecuter cmd = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
               
                ParameterBag parameterBag = ParameterHelper.InsertParametersBuilder.Build(tblappointment);
                cmd.ExecuteSpReader("fun_takvim_appointment_insert_cari_uyari", parameterBag);
                // The object goes back unchanged. Nothing the function returns, such as a
                // generated id, is read into it.
                response.InsertedItem = tblappointment;
                response.IsTransactionSuccess = true;
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
