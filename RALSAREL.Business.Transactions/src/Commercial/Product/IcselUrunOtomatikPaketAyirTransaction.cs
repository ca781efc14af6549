/*
 * Sets a product's automatic package flag by passing the requested product id and flag to the
 * database function fun_icsel_barkod_otomatik_update. The response echoes the flag back and marks
 * success when that call returns. A request of another type leaves IsTransactionSuccess never set
 * to true. Any exception is caught and reported as failure.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.Commercial.Product
{
    public class IcselUrunOtomatikPaketAyirTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {

            IcselUrunOtomatikPaketAyirRequest paketAyirmaRequest = RequestMessage as IcselUrunOtomatikPaketAyirRequest;
            IcselUrunOtomatikPaketAyirResponse response = new IcselUrunOtomatikPaketAyirResponse();
            ICommandExecuter CommandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag prm = new ParameterBag();
                if (paketAyirmaRequest != null)
                {
                    prm.AddNewParameter("_urun_id", paketAyirmaRequest.UrunId);
                    prm.AddNewParameter("_otomatik", paketAyirmaRequest.OtomatikMi);
                    CommandExecuter.ExecuteSpReader("fun_icsel_barkod_otomatik_update", prm);
                    // The flag comes from the request, not from the database result, which is
                    // discarded.
                    response.OtomatikMi = paketAyirmaRequest.OtomatikMi;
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
