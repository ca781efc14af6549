/*
 * Decides whether a product may be deleted. Fixed id ranges are refused at once with a message,
 * and any other id is checked in the database for inventory records. IsTransactionSuccess reports
 * only that the check ran; the answer itself is in isAvailable and errorText.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using RALSAREL.Data;

namespace RALSAREL.Business.Transactions.Commercial.Product
{
    public class ProductIsAvailableForDeleteTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ProductIsAvailableForDeleteRequest request = RequestMessage as ProductIsAvailableForDeleteRequest;
            ProductIsAvailableForDeleteResponse response = new ProductIsAvailableForDeleteResponse();
            var urunId = request.productId;

            Data.DBExecuter.Interfaces.ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                // The branches are tested in order: ids below 500000 get the first refusal, 500000
                // to 999999 the second, and exactly 10000000 the third. For example, 1200000 or
                // 10000001 falls through to the database check.
                if (urunId < 500000)
                {
                    response.isAvailable = false;
                    response.errorText = "Bu ürün RxMediaPharma sistemine kayıtlıdır.\nSilme işlemi yapamazsınız";
                }
                else if (urunId>= 500000 && urunId < 1000000)
                {
                    response.isAvailable = false;
                    response.errorText = "Bu ürün perakende ürün listesine kayıtlıdır.\nSilme işlemi yapamazsınız";
                }
                else if(urunId == 10000000)
                {
                    response.isAvailable = false;
                    response.errorText = "Bu ürün majistral üründür.\nSilme işlemi yapamazsınız";
                }
                else
                {
                    ParameterBag parameterBag = new ParameterBag();
                    parameterBag.AddNewParameter("_urun_id", urunId, false);

                    Data.DBExecuter.DBBases.ResultBag dbResult = commandExecuter.ExecuteSpReader("fun_urun_isavailable_delete", parameterBag);

                    // The procedure's first cell is read as a count: 0 or less allows deletion,
                    // while for example 3 refuses it with the inventory message. If the procedure
                    // returns nothing, isAvailable keeps its default and no message is set.
                    if (dbResult.HasValue)
                    {
                        if (ConvertHelper.StringToInt(dbResult.FirstTable.Rows[0][0].ToString()) <= 0)
                        {
                            response.isAvailable = true;
                        }
                        else
                        {
                            response.isAvailable = false;
                            response.errorText = "Bu ürüne ait envanter kaydı vardır.\nSilme işlemi yapamazsınız";
                        }
                    }
                }
                response.IsTransactionSuccess = true;
            }
            catch (Exception exception)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
