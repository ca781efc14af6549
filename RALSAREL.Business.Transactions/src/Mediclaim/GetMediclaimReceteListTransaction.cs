/*
 * Pulls recipes from the Mediclaim web service for one site and turns them into sale objects.
 * ExecuteTransaction first reads the stored username and password for the request's SiteId through
 * fun_provizyon_kullanici_bilgileri_select. It then calls MediclaimReceteGetter.GetReceipt with
 * the configured EOS credentials, those user credentials, the date range and ActionId.
 * SatisIslemiYap converts each returned recipe via ConvertRX, which runs
 * ConvertMediclaimToSatisTransaction. When a conversion lists unmatched products, InsertNewProduct
 * adds them through ProductInsertTransaction and the recipe is converted again so the new products
 * can match.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RALSAREL.Business.Transactions.Commercial.Product;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Provizyon;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Entegration.Mediclaim;
using RALSAREL.Entegration.Mediclaim.MediclaimWebService;

namespace RALSAREL.Business.Transactions.Mediclaim
{
    public class GetMediclaimReceteListTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as MediclaimGetReceteRequest;
            var response = new MediclaimGetReceteResponse();
            try
            {
                var executer = Data.DependencyController.Build.GetCommandExecuter(transactionMode: true);
                clsReturnRecipeHead recete;
                ParameterBag queryParameters = new ParameterBag();
                // SiteId is sent as the _provizyon_kodu parameter, and the first row's
                // kullanici_adi and sifre columns supply the per-site login.
                queryParameters.AddNewParameter("_provizyon_kodu", request.SiteId);

                var kullaniciBilgileri = executer.ExecuteSpReader("fun_provizyon_kullanici_bilgileri_select", queryParameters);
                // If no credentials row exists, the service is not called, ReceteList stays unset
                // and the method still reports success.
                if (kullaniciBilgileri.HasValue)
                {
                    string userName = kullaniciBilgileri.FirstTable.Rows[0].Field<string>("kullanici_adi");
                    string password = kullaniciBilgileri.FirstTable.Rows[0].Field<string>("sifre");
                    recete = MediclaimReceteGetter.GetReceipt(RALSAREL.Common.StaticData.Ayarlar.MediclaimInfo._EOSID, RALSAREL.Common.StaticData.Ayarlar.MediclaimInfo._EOSUser, RALSAREL.Common.StaticData.Ayarlar.MediclaimInfo._EOSPassword, userName, password, request.SiteId, request.StartDate, request.EndDate, request.ActionId);
                    if (recete != null)
                    {
                        response.ReceteList = SatisIslemiYap(recete);
                        // A service error message is passed on in the response while
                        // IsTransactionSuccess still ends up true; only exceptions make it false.
                        if (!string.IsNullOrEmpty(recete._ErrorMessage))
                        {
                            response.HasErrorMessage = true;
                            response.ErrorMessageText = recete._ErrorMessage;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
                return response;
            }
            response.IsTransactionSuccess = true;
            return response;
        }

        public static List<MediclaimGetReceteResponseObj> SatisIslemiYap(clsReturnRecipeHead recete)
        {
            List<MediclaimGetReceteResponseObj> list = new List<MediclaimGetReceteResponseObj>();
            if (recete.returnReceipes != null && recete.returnReceipes.Count > 0)
            {
                // Null entries are dropped and the rest are processed in ascending _CurrentStep
                // order, so the output list keeps that order.
                var faturaReceteList = recete.returnReceipes.Where(x => x != null).ToList().OrderBy(x => x._CurrentStep).ToList();
                string guid = recete._CompareGUID;
                foreach (clsReturnGetRecipe satis in faturaReceteList)
                {
                    var rx = ConvertRX(satis);
                    if (rx != null)
                    {
                        if (rx.NotMatchedProducts != null && rx.NotMatchedProducts.Count > 0)
                        {
                            for (int i = 0; i < rx.NotMatchedProducts.Count; i++)
                            {
                                // The returned product id is not used; the second ConvertRX call
                                // is what picks up the inserted products.
                                InsertNewProduct(rx.NotMatchedProducts[i]);
                            }
                            rx = ConvertRX(satis);
                        }
                        // A recipe is kept only when conversion produced a SatisRecete whose
                        // islem_no is not the string "0". This check also covers the case where
                        // the re-conversion returns null.
                        if (rx!= null && rx.SatisRequest !=null && rx.SatisRequest.SatisRecete!=null && rx.SatisRequest.SatisRecete.islem_no != "0")
                        {
                            list.Add(rx);
                        }                        
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Inserts one product through ProductInsertTransaction and returns its urun_id, or 0 when
        /// the insert reports failure.
        /// </summary>
        public static int InsertNewProduct(ralsarel_tbl_mustahzar_temel newProduct)
        {
            ObjectInsertRequest ReceteRequest = new ObjectInsertRequest();
            ReceteRequest.InsertItem = newProduct;
            var Response = new ProductInsertTransaction().ExecuteTransaction(ReceteRequest) as ObjectInsertResponse;
            if (Response.IsTransactionSuccess)
            {
                return (Response.InsertedItem as ralsarel_tbl_mustahzar_temel).urun_id;
            }
            else
            {
                return 0;
            }


        }

        /// <summary>
        /// Wraps one recipe in a MediclaimReceteRequest and returns the converted object. It
        /// returns null when the transaction's response is not a MediclaimReceteResponse.
        /// </summary>
        public static MediclaimGetReceteResponseObj ConvertRX(clsReturnGetRecipe recete)
        {
            ConvertMediclaimToSatisTransaction t = new ConvertMediclaimToSatisTransaction();

            MediclaimReceteRequest request = new MediclaimReceteRequest();
            request.Recete = recete;

            MediclaimReceteResponse response = t.ExecuteTransaction(request) as MediclaimReceteResponse;
            if (response == null)
                return null;
            return response.Recete;
        }
    }
}
