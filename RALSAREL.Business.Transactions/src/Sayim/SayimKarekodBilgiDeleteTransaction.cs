/*
 * Deletes a count QR-code record under the count-screen delete permission by passing the item's id
 * as "_id" to a delete stored function. Errors from the call are swallowed, so a failure shows up
 * only as an unset success flag.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Sayim
{
    public class SayimKarekodBilgiDeleteTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.SayimEkranKontrol; }
        }

        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.Delete; }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as ObjectDeleteRequest;
            var response = new ObjectDeleteResponse();
            var db = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag paramBag = new ParameterBag();
               
                // When the request is of another type or its DeleteItem is not a QR-code record,
                // no "_id" is added and the stored function is still called with an empty
                // parameter bag.
                if (request != null)
                {
                    var sayimKarekodBilgi = request.DeleteItem as ralsarel_tbl_sayim_karekod_bilgi;
                    if (sayimKarekodBilgi != null)
                    {
                        paramBag.AddNewParameter("_id", sayimKarekodBilgi.id);
                    }
                }

                db.ExecuteSpNonReader("fun_sayim_sayim_karekod_bilgi_delete", paramBag);
                // Success means only that the call did not throw; it does not report how many rows
                // were removed.
                response.IsTransactionSuccess = true;

            }
            catch
            {
            }


            return response;
        }
    }
}
