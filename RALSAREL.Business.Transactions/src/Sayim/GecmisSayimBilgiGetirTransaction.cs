/*
 * Loads a saved past stock count by its id and turns it into one summary per product for the
 * response. ExecuteTransaction chains four stored-function calls: the main count record, its
 * sub-counts, the product rows for those sub-count ids, and the QR code rows for those product-row
 * ids. Each call runs only when the one before it returned data. The product rows are then grouped
 * by product, filled in with catalogue data from UrunlerSelector, and paired with the list of
 * products that were not counted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Sayim;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData.CariSelect;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Sayim
{
    public class GecmisSayimBilgiGetirTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// The request is cast with as, so a null or differently typed message leaves request null.
        /// Reading request.SayimId then throws, which the catch turns into an unsuccessful
        /// response.
        /// </summary>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            DateTime startTime = DateTime.Now;
            var request = RequestMessage as SayimBilgiGetirObjectsRequest;
            SayimBilgiGetirObjectsResponse response = new SayimBilgiGetirObjectsResponse();
            var executer = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var pb = new ParameterBag();
                pb.AddNewParameter("_sayim_id", request.SayimId);
                ResultBag result = executer.ExecuteSpReader("fun_gecmis_sayim_ana_sayim_select_by_id", pb);
                ralsarel_tbl_sayim_ana_sayim anaSayimBilgisi = new ralsarel_tbl_sayim_ana_sayim();
                List<ralsarel_tbl_sayim_alt_sayim> altSayimBilgileri = new List<ralsarel_tbl_sayim_alt_sayim>();
                List<ralsarel_tbl_gecmis_sayim_urun_bilgi> urunSayimBilgileri = new List<ralsarel_tbl_gecmis_sayim_urun_bilgi>();
                List<ralsarel_view_sayim_karekod_bilgi> sayimKarekodlar = new List<ralsarel_view_sayim_karekod_bilgi>();
                List<ralsarel_tbl_qr_kod> mevcutKarekodlar = new List<ralsarel_tbl_qr_kod>();
                var urunBilgiler = new List<UrunBilgi>();
                // If the main record is not found, every list stays empty. The response still
                // reports success, with a blank AnaSayimBilgi and an empty UrunBilgiler.
                if (result.HasValue)
                {
                    // Only the first returned row is mapped as the main count record.
                    anaSayimBilgisi = MappingHelper.MapSingleObject<ralsarel_tbl_sayim_ana_sayim>(result.FirstTable.Rows[0]);
                    pb = new ParameterBag();
                    
                    pb.AddNewParameter("_sayim_id", request.SayimId);
                    result = executer.ExecuteSpReader("fun_gecmis_sayim_alt_sayim_select_by_sayim_id", pb);
                    if (result.HasValue)
                    {
                        // Only the sub-count ids are kept. The whole list goes into one parameter,
                        // so the next function is called once for all sub-counts rather than once
                        // per sub-count.
                        List<int> altSayimIdList = MappingHelper.MapMultipleObject<ralsarel_tbl_sayim_alt_sayim>(result.FirstTable).Select(x => x.id).ToList();
                        pb = new ParameterBag();
                        pb.AddNewParameter("_alt_sayim_id", altSayimIdList);
                        result = executer.ExecuteSpReader("fun_gecmis_sayim_sayim_urun_bilgi_select_by_alt_sayim_idlist", pb);
                        if (result.HasValue)
                        {
                            urunSayimBilgileri = MappingHelper.MapMultipleObject<ralsarel_tbl_gecmis_sayim_urun_bilgi>(result.FirstTable);
                            // The product-row ids link each QR code row to the count rows it
                            // belongs to.
                            List<int> sayimBilgiIdList = urunSayimBilgileri.Select(x => x.id).ToList();
                            pb = new ParameterBag();
                            pb.AddNewParameter("_sayim_bilgi_id_list", sayimBilgiIdList);
                            result = executer.ExecuteSpReader("fun_sayim_view_gecmis_karekod_bilgi_by_sayim_bilgi_id_list", pb);
                            if (result.HasValue)
                                sayimKarekodlar = MappingHelper.MapMultipleObject<ralsarel_view_sayim_karekod_bilgi>(result.FirstTable);
                        }
                    }
                }

                // SayilmayanUrunler is assigned only when at least one product row exists.
                // Otherwise it keeps the response's default value.
                if (urunSayimBilgileri.Any())
                {
                    // Distinct makes each product yield exactly one UrunBilgi. For example,
                    // product 7 counted in two sub-counts with 3 and 5 units becomes a single
                    // entry with stok_adet 8.
                    foreach (int urunId in urunSayimBilgileri.Select(x => x.urun_id).Distinct().ToList())
                    {
                        var urun = UrunlerSelector.UrunById(urunId);
                        UrunBilgi urunBilgi = new UrunBilgi();
                        // QR rows are matched by product id, so the codes from all of the
                        // product's count rows are pooled together.
                        var kBilgiSelected = sayimKarekodlar.Where(ex => ex.urun_id == urunId).ToList();
                        var sayimKarekodIdler = kBilgiSelected.Select(ex => ex.qr_kod_id).ToList();
                        // Rows for this product are collapsed into one summary. The shelf place is
                        // the first non-empty one, stock is the total over all rows, and barcode
                        // comes from the first row as stored. Ids are set to -1 because the summary
                        // matches no single saved row.
                        var sayimBilgi = urunSayimBilgileri.Where(ex => ex.urun_id == urunId).GroupBy(ex => ex.urun_id).Select(z => new ralsarel_tbl_sayim_urun_bilgi()
                        {
                            alt_sayim_id = -1,
                            id = -1,
                            karekodlu_sayim = kBilgiSelected.Count > 0,
                            raf_yeri = z.Select(x => x.raf_yeri).Where(k => k != string.Empty).FirstOrDefault(),
                            son_kullanici_id = -1,
                            stok_adet = z.Sum(x => x.stok_adet),
                            urun_barkod = z.Select(x => x.urun_barkod).FirstOrDefault(),
                            urun_id = urunId
                        }).FirstOrDefault();
                        var urunKarekodlar = new List<ralsarel_tbl_qr_kod>();
                        urunBilgi.UrunSayimBilgi = sayimBilgi;
                        urunBilgi.UrunSayimKarekodBilgi = kBilgiSelected;
                        urunBilgi.SistemKarekodlar = urunKarekodlar;
                        urunBilgi.urun_id = urunId;
                        // The system stock is taken from the first row for the product and is not
                        // summed. The row always exists, because urunId was drawn from these same
                        // rows.
                        urunBilgi.MevcutSistemStok = urunSayimBilgileri.Where(x => x.urun_id == urunId).FirstOrDefault().sistem_stok_adet;
                        // When the catalogue has no such product, the name, catalogue barcode,
                        // prices and PsdToplam keep their default values. The counted figures are
                        // still filled in.
                        if (urun != null)
                        {
                            urunBilgi.UrunAdi = urun.urun_adi;
                            urunBilgi.UrunBarkod = urun.urun_barkod;
                            urunBilgi.PSFFiyat = urun.eczane_fiyat;
                            urunBilgi.BirimMaliyet = urun.karliliga_tabi_birim_maliyet;
                            // The total is counted units times the pharmacy price. For example, 8
                            // units at 12.5 give 100.
                            urunBilgi.PsdToplam = sayimBilgi.stok_adet * urun.eczane_fiyat;
                        }
                        urunBilgi.GirilenStok = sayimBilgi.stok_adet;
                        urunBilgi.StokKarekodAdet = mevcutKarekodlar.Where(ex => ex.urun_id == urunId).Count();
                        // SayimKarekodAdet counts the QR code rows recorded in the count for this
                        // product. It is separate from the summed stok_adet entered by hand.
                        urunBilgi.SayimKarekodAdet = kBilgiSelected.Count();
                        urunBilgiler.Add(urunBilgi);
                    }

                    // The uncounted products come from a separate selector query keyed by the same
                    // count id. A null result is passed through as null rather than an empty list.
                    var sayilmayanUrunler = UrunlerSelector.GecmisSayimSayilmayanUrunGetir(request.SayimId);
                    response.SayilmayanUrunler = sayilmayanUrunler == null
                        ? null
                        : sayilmayanUrunler.ToList();
                }
                response.AnaSayimBilgi = anaSayimBilgisi;
                response.UrunBilgiler = urunBilgiler;
                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                // The exception itself is discarded. The caller sees only the false flag, along
                // with whatever response fields had already been set.
                response.IsTransactionSuccess = false;
            }
            var elapsedTime = DateTime.Now.Subtract(startTime).TotalMilliseconds;
            return response;
        }
    }
}
