/*
 * Loads one sub-count with its counted products and, for each product, the QR-code records counted
 * under it. Up to three stored functions run in order: the sub-count by id, then its product rows
 * by the sub-count's id, then its code rows by the same id, but only when product rows exist.
 * Codes are attached to products by matching urun_id, and the assembled AltSayimBilgi goes into
 * the response.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Sayim;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Sayim;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.Sayim
{
    public class AltSayimBilgiSelectByIdTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            AltSayimBilgiSelectByAltSayimIdRequest request = RequestMessage as AltSayimBilgiSelectByAltSayimIdRequest;
            AltSayimBilgiSelectByAltSayimIdResponse response = new AltSayimBilgiSelectByAltSayimIdResponse();
            var commandExecuter = Data.DependencyController.Build.GetCommandExecuter();

            AltSayimBilgi obj = new AltSayimBilgi();

            try
            {
                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_id", request.AltSayimId);
                var resultExecuter = commandExecuter.ExecuteSpReader("fun_sayim_alt_sayim_select_by_id", parameterBag);
                if (resultExecuter.HasValue)
                {
                    // Only the first row is mapped, and the id read from it, not the request id,
                    // keys the two follow-up queries.
                    var view = MappingHelper.MapSingleObject<ralsarel_tbl_sayim_alt_sayim>(resultExecuter.FirstTable.Rows[0]);
                    obj.AltSayim = view;

                    parameterBag = new ParameterBag();
                    parameterBag.AddNewParameter("_alt_sayim_id", view.id);
                    resultExecuter = commandExecuter.ExecuteSpReader("fun_sayim_sayim_urun_bilgi_select_by_alt_sayim_id", parameterBag);
                    // If no product rows come back, UrunSayimlar is never assigned and the object
                    // carries only the sub-count.
                    if (resultExecuter.HasValue)
                    {
                        var urunBilgiler = MappingHelper.MapMultipleObject<ralsarel_tbl_sayim_urun_bilgi>(resultExecuter.FirstTable).ToList();

                        // Karekodlar
                        var karekodlar = new List<ralsarel_tbl_sayim_karekod_bilgi>();
                        if (urunBilgiler.Any()) // Urun bilgileri boş değilse sorgu çalıştır.
                        {
                            parameterBag = new ParameterBag();
                            parameterBag.AddNewParameter("_alt_sayim_id", view.id);
                            resultExecuter = commandExecuter.ExecuteSpReader("fun_sayim_sayim_karekod_bilgi_select_by_alt_sayim_id", parameterBag);
                            if (resultExecuter.HasValue)
                            {
                                // Without a result karekodlar stays the empty list, so each
                                // product later gets an empty KarekodList rather than null.
                                karekodlar = MappingHelper.MapMultipleObject<ralsarel_tbl_sayim_karekod_bilgi>(resultExecuter.FirstTable).ToList();
                            }
                        }

                        // Liste hazırlama
                        var hazirlanmisliste = new List<UrunSayimBilgiObject>();
                        foreach (var sBilgi in urunBilgiler)
                        {
                            var eleman = new UrunSayimBilgiObject();
                            eleman.UrunSayimBilgi = sBilgi;
                            // Each product scans the full code list, so a code whose urun_id
                            // matches no product row is dropped, and product rows sharing a
                            // urun_id receive the same codes. Example: codes with urun_id 5, 5, 7
                            // and product rows 5 and 9 give row 5 two codes and row 9 none.
                            List<ralsarel_tbl_sayim_karekod_bilgi> ayniurun = karekodlar.Where(ex => ex.urun_id == sBilgi.urun_id).ToList();

                            eleman.KarekodList = ayniurun;

                            hazirlanmisliste.Add(eleman);
                        }
                        // Cevabı nesneye yerleştir
                        obj.UrunSayimlar = hazirlanmisliste;
                    }
                }

                // Reached whenever nothing threw; obj is attached even when the first query
                // returned nothing, in which case it is the empty AltSayimBilgi created above.
                response.SayimBilgi = obj;
                response.IsTransactionSuccess = true;
            }
            catch
            { }
            return response;
        }
    }
}
