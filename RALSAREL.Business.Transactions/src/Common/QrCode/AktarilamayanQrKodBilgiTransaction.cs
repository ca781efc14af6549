/*
 * Fetches details of QR codes that cannot be removed, for the ids in the request, by calling one
 * database function. An empty id list skips the database and returns an empty list marked
 * successful. Any exception, including one raised by a request of the wrong type (the `as` cast
 * yields null), turns into a failed response.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.Common.QrCode
{
   public class AktarilamayanQrKodBilgiTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            AktarilamayanQrKodBilgiRequest request =  RequestMessage as AktarilamayanQrKodBilgiRequest;
            AktarilamayanQrKodBilgiResponse response = new AktarilamayanQrKodBilgiResponse();
            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                ParameterBag parameterBag=new ParameterBag();
                // The function runs only when there are ids. With no ids the result is an empty
                // list rather than null, so callers can iterate it directly.
                if (request.QrKodIdList.Count > 0)
                {
                    parameterBag.AddNewParameter("_qr_id_list",request.QrKodIdList,false);
                    ResultBag result = commandExecuter.ExecuteSpReader("fun_kaldirilamayacak_qr_kod_bilgi_getir", parameterBag);
                    // If the reader returns no value, QrKodInfoList and IsTransactionSuccess are
                    // left as the response constructor set them.
                    if (result.HasValue)
                    {
                        response.QrKodInfoList =MappingHelper.MapMultipleObjectToArray<kaldirilamayan_qr_kod_bilgi>(result.FirstTable).ToList();
                        response.IsTransactionSuccess = true;
                    }
                }
                else
                {
                    response.QrKodInfoList = new List<kaldirilamayan_qr_kod_bilgi>();
                    response.IsTransactionSuccess = true;
                }
                
            }
            catch
            {
                // The exception is swallowed without logging, so a caller sees only the false
                // flag.
                response.IsTransactionSuccess = false;
            }

            return response;

        }
    }
}
