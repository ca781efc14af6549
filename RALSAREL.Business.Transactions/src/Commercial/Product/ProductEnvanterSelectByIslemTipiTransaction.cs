/*
 * Fetches the inventory tracking record for one product, operation type and QR code id through
 * fun_envanter_getir_by_islemtipi. Only the first row of the first table is mapped, into
 * UrunEnvanterTakip. The request fields are read before the try block, so a null or mistyped
 * request throws out of the method rather than being caught into a failed response.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.Helpers;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Commercial.Product
{
    public class ProductEnvanterSelectByIslemTipiTransaction : BaseBusinessTransaction
    {


        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            GetProductActionByIslemTipiRequest getRequest = RequestMessage as GetProductActionByIslemTipiRequest;
            GetProductActionResponse response = new GetProductActionResponse();
            var urunId = getRequest.urunId;
            var islemTipi = getRequest.islemTipi;
            var qr_id = getRequest.qr_code_id;
            ICommandExecuter CommandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();



            try
            {
                ParameterBag prm = new ParameterBag();
                prm.AddNewParameter("_urun_id", urunId);
                prm.AddNewParameter("_islem_tipi", islemTipi);
                prm.AddNewParameter("_qr_code_id", qr_id);

                var executerResponse = CommandExecuter.ExecuteSpReader("fun_envanter_getir_by_islemtipi", prm);
                // This is set before the row check, so an empty result still counts as success,
                // with UrunEnvanterTakip left unset.
                response.IsTransactionSuccess = true;
                if (executerResponse.HasValue)
                {
                    // Any rows after the first are ignored.
                    response.UrunEnvanterTakip = MappingHelper.MapSingleObject<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_rpt_envanter_takip>(executerResponse.FirstTable.Rows[0]);
                }
               

            }
            catch
            {
                response.IsTransactionSuccess = false;

            }

            return response;
        }
    }
}
