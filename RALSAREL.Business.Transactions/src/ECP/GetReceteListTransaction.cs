/*
 * Fetches prescriptions from the ECP service for a site, a date range and an action, and turns
 * each one into a response object that carries a sale request. ExecuteTransaction calls
 * ECPReceteGetter.GetReceipt with credentials from the static Ayarlar settings plus the request
 * fields, then passes the result to SatisIslemiYap. SatisIslemiYap converts each prescription
 * through ConvertRX, which runs ConvertECPToSatisTransaction. When a conversion reports products
 * it could not match, each one is inserted through InsertNewProduct and the same prescription is
 * converted a second time. Any exception during the fetch or conversion is logged and reported as
 * IsTransactionSuccess false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.ECP;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.StaticData;
using RALSAREL.Entegration.ECP.Entegration;
using RALSAREL.Entegration.ECP.Entegration.ECPService;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.ECP
{
    public class GetReceteListTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Logger keyed to the declaring type, which is resolved once through reflection when the
        /// class is first used.
        /// </summary>
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A request of another type gives null here. Reading its fields below then throws
            // inside the try, so the caller gets a failed response rather than an exception.
            ECPGetReceteRequest request = RequestMessage as ECPGetReceteRequest;

            ECPGetReceteResponse response = new ECPGetReceteResponse();

            try
            {
                // The first three credentials come from ECPInfo and the next two from
                // EczaneAyarlari.Ayarlar, so both must be loaded before this runs.
                clsReturnRecipeHead returnRecipeHead = ECPReceteGetter.GetReceipt(RALSAREL.Common.StaticData.Ayarlar.ECPInfo._EOSID,
                    RALSAREL.Common.StaticData.Ayarlar.ECPInfo._EOSUser,
                    RALSAREL.Common.StaticData.Ayarlar.ECPInfo._EOSPassword,
                    RALSAREL.Common.StaticData.Ayarlar.EczaneAyarlari.Ayarlar.ecp_kullanici_adi,
                    RALSAREL.Common.StaticData.Ayarlar.EczaneAyarlari.Ayarlar.ecp_sifre,
                    request.SiteId,
                    request.StartDate,
                    request.EndDate,
                    request.ActionId);

                // A null head leaves ReceteList unset, but the call still counts as a success.
                if (returnRecipeHead!=null)
                {
                    response.ReceteList = SatisIslemiYap(returnRecipeHead);
                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception e)
            {
                log.Error($"[{nameof(GetReceteListTransaction)}] ExecuteTransaction metodunda bir hata oluştu.",e);
                response.IsTransactionSuccess = false;
            }

            return response;
        }

        /// <summary>
        /// Builds the list in ascending _CurrentStep order. A prescription is left out when its
        /// conversion gives null, when it lacks SatisRequest or SatisRecete, or when its islem_no
        /// is "0". The result can therefore be empty even when the service returned prescriptions.
        /// </summary>
        public static List<ECPGetReceteResponseObj> SatisIslemiYap(clsReturnRecipeHead recete)
        {
            List<ECPGetReceteResponseObj> receteList = new List<ECPGetReceteResponseObj>();

            if (recete.returnReceipes != null && recete.returnReceipes.Count>0)
            {
                // OrderBy is a stable sort, so prescriptions that share a step keep the order the
                // service returned them in.
                foreach (clsReturnGetRecipe oRecipe in recete.returnReceipes.OrderBy(x=> x._CurrentStep).ToList())
                {
                    ECPGetReceteResponseObj obj = ConvertRX(oRecipe);

                    if (obj != null)
                    {
                        // Every unmatched product is inserted first, so the second ConvertRX call
                        // runs only after all of them exist.
                        if (obj.NotMatchedProducts != null && obj.NotMatchedProducts.Count > 0)
                        {
                            for (int i = 0; i < obj.NotMatchedProducts.Count; i++)
                            {
                                InsertNewProduct(obj.NotMatchedProducts[i]);
                            }

                            // This second conversion may return null, in which case the
                            // prescription is skipped.
                            obj = ConvertRX(oRecipe);

                            if (obj == null)
                            {
                                continue;
                            }
                        }

                        // The step is copied from the source prescription onto the converted
                        // object, cast directly from the integer _CurrentStep to the CurrentStep
                        // enum.
                        obj.Step = (RALSAREL.Common.Objects.Enums.CurrentStep)oRecipe._CurrentStep;

                        // Only prescriptions whose sale record has an islem_no other than "0" are
                        // returned.
                        if (obj != null && obj.SatisRequest != null && obj.SatisRequest.SatisRecete != null && obj.SatisRequest.SatisRecete.islem_no != "0")
                        {
                            receteList.Add(obj);
                        }
                    }
                }
            }

            return receteList;
        }

        /// <summary>
        /// Inserts one product through ProductInsertTransaction and returns its urun_id, or returns
        /// 0 when the insert reports failure.
        /// </summary>
        public static int InsertNewProduct(ralsarel_tbl_mustahzar_temel newProduct)
        {
            ObjectInsertRequest insertRequest = new ObjectInsertRequest();
            insertRequest.InsertItem = newProduct;

            ObjectInsertResponse response = new Commercial.Product.ProductInsertTransaction().ExecuteTransaction(insertRequest) as ObjectInsertResponse;

            if (response.IsTransactionSuccess)
            {
                return (response.InsertedItem as ralsarel_tbl_mustahzar_temel).urun_id;
            }

            return 0;
        }

        /// <summary>
        /// Wraps a single prescription in an ECPReceteRequest and runs ConvertECPToSatisTransaction
        /// on it. Returns null when the result is not an ECPReceteResponse; otherwise returns its
        /// Recete, which may itself be null.
        /// </summary>
        public static ECPGetReceteResponseObj ConvertRX(clsReturnGetRecipe recete)
        {
            ConvertECPToSatisTransaction transaction = new ConvertECPToSatisTransaction();

            ECPReceteRequest reqObj = new ECPReceteRequest();
            reqObj.Recete = recete;


            ECPReceteResponse resp = transaction.ExecuteTransaction(reqObj) as ECPReceteResponse;

            if (resp == null)
            {
                return null;
            }

            return resp.Recete;
        }
    }
}
