/*
 * Deletes one count product row, under the count-screen delete permission, by passing the
 * request's SayimUrunBilgiId as "_id" to a delete stored function. Any exception is swallowed.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Sayim;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.Objects.Sayim;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Sayim
{
    public class SayimUrunBilgiDeleteTransaction : BaseBusinessTransaction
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
            var request = RequestMessage as UrunBilgiDeleteRequest;
            var response = new UrunBilgiDeleteResponse();
            var db = Data.DependencyController.Build.GetCommandExecuter();
            AltSayimBilgi _altSayim = new AltSayimBilgi();

            try
            {
                ParameterBag paramBag = new ParameterBag();
                // A request of another type is null here and this line throws; the catch then
                // leaves success unset.
                paramBag.AddNewParameter("_id", request.SayimUrunBilgiId);

                db.ExecuteSpNonReader("fun_sayim_sayim_urun_bilgi_delete", paramBag);
                // Set only after the stored function returns, so any failure leaves the flag at
                // its default.
                response.IsTransactionSuccess = true;

            }
            catch
            {
            }


            return response;
        }
    }
}
