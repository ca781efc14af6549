/*
 * Loads one stock count by id and builds, for each counted product, a comparison between the
 * counted QR codes and the QR codes the system holds in stock. ExecuteTransaction chains several
 * stored-function reads: the count header, its sub-counts, the product rows of those sub-counts,
 * and the QR rows of those product rows. It also reads the QR codes given out in exchanges from
 * the count date on. It then loads system QR codes and product details for the distinct product
 * ids and merges everything into one UrunBilgi per product, plus the list of uncounted products.
 * SayimKarekodBilgiEqualityComparer de-duplicates counted QR rows by serial number, ignoring case.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Sayim;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData.CariSelect;
using RALSAREL.Common.StaticData.CariSelect.Objects;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data;
namespace RALSAREL.Business.Transactions.Sayim
{
    public class SayimBilgiGetirTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// req comes from an "as" cast, so a request of another type leaves it null. req.SayimId
        /// then throws inside the try, and the caller gets a response with IsTransactionSuccess
        /// false.
        /// </summary>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            DateTime startDT = DateTime.Now;
            SayimBilgiGetirObjectsRequest req = RequestMessage as SayimBilgiGetirObjectsRequest;
            SayimBilgiGetirObjectsResponse response = new SayimBilgiGetirObjectsResponse();
            Data.DBExecuter.Interfaces.ICommandExecuter commandExecuter = Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {

                Data.DBExecuter.DBHelpers.ParameterBag param = new Data.DBExecuter.DBHelpers.ParameterBag();
                param.AddNewParameter("_sayim_id", req.SayimId);
                // Only the first row of the header result is mapped. Every later read is skipped
                // when the header is missing, which leaves UrunSayimBilgi empty.
                var res = commandExecuter.ExecuteSpReader("fun_sayim_ana_sayim_select_by_id", param);
                ralsarel_tbl_sayim_ana_sayim AnaSayimBilgi = new ralsarel_tbl_sayim_ana_sayim();
                List<ralsarel_tbl_sayim_alt_sayim> altsayim = new List<ralsarel_tbl_sayim_alt_sayim>();
                List<ralsarel_tbl_sayim_urun_bilgi> UrunSayimBilgi = new List<ralsarel_tbl_sayim_urun_bilgi>();
                List<ralsarel_view_sayim_karekod_bilgi> UrunSayimKarekodBilgi = new List<ralsarel_view_sayim_karekod_bilgi>();
                List<ralsarel_tbl_qr_kod> SistemKarekodlar = new List<ralsarel_tbl_qr_kod>();
                List<UrunBilgi> urunBilgiler = new List<UrunBilgi>();
                List<ralsarel_tbl_qr_kod> tkasQrVerilenler = new List<ralsarel_tbl_qr_kod>();
                // Ids of QR codes handed out in exchanges on or after the count date. Counted
                // codes with these ids are dropped from each product's counted list further down.
                List<int> qKodSayimSonrasiVerilenTakaslarQrIdList = new List<int>();

                if (res.HasValue)
                {
                    AnaSayimBilgi = RALSAREL.Common.Helpers.MappingHelper.MapSingleObject<ralsarel_tbl_sayim_ana_sayim>(res.FirstTable.Rows[0]);

                    //alt sayımlar

                    param = new Data.DBExecuter.DBHelpers.ParameterBag();
                    param.AddNewParameter("_sayim_id", req.SayimId);
                    res = commandExecuter.ExecuteSpReader("fun_sayim_alt_sayim_select_by_sayim_id", param);
                    if (res.HasValue)
                    {
                        // All sub-count ids are sent together as one list parameter, so product
                        // rows for every sub-count come back in one call.
                        List<int> altSayimId = RALSAREL.Common.Helpers.MappingHelper.MapMultipleObject<ralsarel_tbl_sayim_alt_sayim>(res.FirstTable).Select(x => x.id).ToList();
                        param = new Data.DBExecuter.DBHelpers.ParameterBag();
                        param.AddNewParameter("_alt_sayim_id", altSayimId);
                        res = commandExecuter.ExecuteSpReader("fun_sayim_sayim_urun_bilgi_select_by_alt_sayim_idlist", param);
                        if (res.HasValue)
                        {
                            UrunSayimBilgi = RALSAREL.Common.Helpers.MappingHelper.MapMultipleObject<ralsarel_tbl_sayim_urun_bilgi>(res.FirstTable);

                            List<int> sayimBilgiIds = UrunSayimBilgi.Select(x => x.id).ToList();
                            param = new Data.DBExecuter.DBHelpers.ParameterBag();
                            param.AddNewParameter("_sayim_bilgi_id_list", sayimBilgiIds);
                            res = commandExecuter.ExecuteSpReader("fun_sayim_sayim_view_karekod_bilgi_by_sayim_bilgi_id_list", param);
                            if (res.HasValue)
                            {
                                UrunSayimKarekodBilgi = RALSAREL.Common.Helpers.MappingHelper.MapMultipleObject<ralsarel_view_sayim_karekod_bilgi>(res.FirstTable);
                                // Trailing spaces are cut so serial numbers compare equal in the
                                // comparer used below. A null serial number would throw here and
                                // fail the whole transaction.
                                UrunSayimKarekodBilgi.ForEach(x => x.seri_numarasi = x.seri_numarasi.TrimEnd(' '));
                            }

                        }
                    }
                    // This read runs whenever the header exists, even if there are no sub-counts.
                    // The header's sayim_tarih is the start date.
                    param = new Data.DBExecuter.DBHelpers.ParameterBag();
                    param.AddNewParameter("_baslangic_tarih", AnaSayimBilgi.sayim_tarih);
                    res = commandExecuter.ExecuteSpReader("fun_takas_qr_verilen_select_by_date", param);

                    if (res.HasValue)
                    {
                        tkasQrVerilenler = RALSAREL.Common.Helpers.MappingHelper.MapMultipleObject<ralsarel_tbl_qr_kod>(res.FirstTable);
                        qKodSayimSonrasiVerilenTakaslarQrIdList = tkasQrVerilenler.Select(ex => ex.qr_code_id).ToList();
                    }

                }

             
                // When there are no product rows, urunBilgiler stays empty and SayilmayanUrunler
                // is never set.
                if (UrunSayimBilgi.Any())
                {


                    List<int> secilenUrunIdler = UrunSayimBilgi.Select(x => x.urun_id).Distinct().ToList();
                    // System QR codes are fetched in batches of at most 1000 product ids. For
                    // example, 2350 ids give calls with 1000, 1000 and 350 ids as skipState moves
                    // through 0, 1000 and 2000, and the loop stops at 3000.
                    int skipCount = 1000;
                    int skipState = 0;
                    SistemKarekodlar = new List<ralsarel_tbl_qr_kod>();
                    while (skipState < secilenUrunIdler.Count)
                    {
                        int[] selectedIdsToFill = secilenUrunIdler.Skip(skipState).Take(skipCount).ToArray(); ;
                        param = new Data.DBExecuter.DBHelpers.ParameterBag();
                        param.AddNewParameter("_urun_id", selectedIdsToFill);
                        res = commandExecuter.ExecuteSpReader("fun_qr_code_selectbyurunid_list", param);
                        if (res.HasValue)
                        {
                            SistemKarekodlar.AddRange(RALSAREL.Common.Helpers.MappingHelper.MapMultipleObject<ralsarel_tbl_qr_kod>(res.FirstTable));
                        }

                        skipState += skipCount;
                    }
                    List<int> tkukId = secilenUrunIdler;
                    // Product details are requested only for the listed columns. The later lookup
                    // by urun_id relies on "urun_id" being among them.
                    var urunBilgileri = UrunlerSelector.UrunByIdListe(tkukId, 0,
                        new MustahzarAramaDetay() { TumunuGetir = true, SutunListesi = new List<string>()
                        {
                            "urun_adi",
                            "urun_barkod",
                            "stok_miktari",
                            "eczane_fiyat",
                            "karliliga_tabi_birim_maliyet",
                            "urun_id"
                        } });
                    foreach (int urunId in secilenUrunIdler)
                    {
                        UrunBilgi itm = new UrunBilgi();
                        // The comparer's hash is the same for every row, so Distinct decides on
                        // Equals alone. Rows whose serial numbers differ only in letter case
                        // collapse to the first one seen.
                        List<ralsarel_view_sayim_karekod_bilgi> kBilgiSelected = UrunSayimKarekodBilgi.Where(ex => ex.urun_id == urunId)
                            .Distinct(new SayimKarekodBilgiEqualityComparer()).ToList();
                        kBilgiSelected = kBilgiSelected.Where(ex => qKodSayimSonrasiVerilenTakaslarQrIdList.Contains(ex.qr_kod_id) == false).ToList();
                        List<int> sayimKarekodIdList = kBilgiSelected.Select(ex => ex.qr_kod_id).ToList();
                        // System codes for this product that are in stock, not in the exchange
                        // location, and not among the remaining counted codes. These are the codes
                        // that exist in the system but were not counted.
                        List<ralsarel_tbl_qr_kod> sistemqList = SistemKarekodlar.Where(ex => ex.urun_id == urunId && !sayimKarekodIdList.Contains(ex.qr_code_id)  && ex.bulundugu_yer!=(int)RALSAREL.Common.Constants.Enums.ProjectEnums.QRKodBulunduguYer.Takas &&ex.stokta_mi == true).ToList();
                        // Same filters as sistemqList but without excluding counted codes, so its
                        // count is the product's total in-stock, non-exchange QR codes.
                        List<ralsarel_tbl_qr_kod> qList = SistemKarekodlar.Where(ex => ex.urun_id == urunId && ex.bulundugu_yer != (int)RALSAREL.Common.Constants.Enums.ProjectEnums.QRKodBulunduguYer.Takas && ex.stokta_mi == true).ToList();
                        // Merges every count row of the product into one synthetic row whose id,
                        // alt_sayim_id and son_kullanici_id are -1. If QR rows remain, stok_adet
                        // is their count; otherwise it is the sum of the rows' stok_adet. For
                        // example, rows of 3 and 4 with no QR rows give 7, while 5 distinct
                        // remaining codes give 5. The product id came from UrunSayimBilgi, so the
                        // group always exists and sayimUrun is not null.
                        ralsarel_tbl_sayim_urun_bilgi sayimUrun = UrunSayimBilgi.Where(ex => ex.urun_id == urunId).
                            GroupBy(ex => ex.urun_id).Select(z => new ralsarel_tbl_sayim_urun_bilgi
                            {
                                urun_id = urunId,
                                stok_adet = kBilgiSelected.Count > 0 ? kBilgiSelected.Count : z.Sum(x => x.stok_adet),
                                id = -1,
                                alt_sayim_id = -1,
                                karekodlu_sayim = kBilgiSelected.Count > 0 ? true : false,
                                raf_yeri = z.Select(x => x.raf_yeri).Where(k => k != string.Empty).FirstOrDefault(),
                                son_kullanici_id = -1,
                                urun_barkod = z.Select(x => x.urun_barkod).FirstOrDefault()
                            }).FirstOrDefault();
                        itm.UrunSayimBilgi = sayimUrun;
                        itm.UrunSayimKarekodBilgi = kBilgiSelected;
                        itm.SistemKarekodlar = sistemqList;
                        itm.UrunId = urunId;
                        itm.urun_id = urunId;
                        // When no detail row matches, the name, barcode, stock and price fields
                        // keep their defaults. The item is still added with its count and QR
                        // lists.
                        var urunDetay = urunBilgileri.UrunListe.FirstOrDefault(x => x.urun_id == urunId);
                        if (urunDetay != null)
                        {
                            int secili = kBilgiSelected.Count();
                            itm.UrunAdi = urunDetay.urun_adi;
                            itm.UrunBarkod = urunDetay.urun_barkod;
                            itm.MevcutSistemStok = urunDetay.stok_miktari;
                            // The entered stock prefers the number of distinct counted QR codes.
                            // It falls back to the merged row's quantity only when no QR codes
                            // remain for the product.
                            itm.GirilenStok = secili != 0 ? secili : sayimUrun.stok_adet;

                            itm.StokKarekodAdet = qList.Count();
                            itm.SayimKarekodAdet = kBilgiSelected.Count();
                            itm.PSFFiyat = urunDetay.eczane_fiyat;
                            itm.BirimMaliyet = urunDetay.karliliga_tabi_birim_maliyet;
                            if (secili != 0)
                            {
                                itm.GirilenStok = secili;
                                sayimUrun.stok_adet = secili;
                            }



                        }

                        urunBilgiler.Add(itm);

                    }
                    // Products of this count that were not counted. A null result is passed on as
                    // a null list rather than an empty one.
                    var urunler = UrunlerSelector.SayimSayilmayanUrunGetir(req.SayimId);
                    response.SayilmayanUrunler = urunler != null ? urunler.ToList() : null;
                }
                response.AnaSayimBilgi = AnaSayimBilgi;
                response.UrunBilgiler = urunBilgiler;
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {

                response.IsTransactionSuccess = false;
            }
            double spanMs = (DateTime.Now.Subtract(startDT)).TotalMilliseconds;
            return response;
        }

        /// <summary>
        /// Copies each table-type QR row into the view type field by field. View fields without a
        /// counterpart here keep their defaults. A null QrList makes Select throw
        /// ArgumentNullException.
        /// </summary>
        public List<ralsarel_view_sayim_karekod_bilgi> QrBilgiToQrList(List<ralsarel_tbl_sayim_karekod_bilgi> QrList)
        {
            List<ralsarel_view_sayim_karekod_bilgi> list = QrList.Select(item => new ralsarel_view_sayim_karekod_bilgi
            {
                global_ticaret_numarasi = item.global_ticaret_numarasi,
                seri_numarasi = item.seri_numarasi,
                parti_numarasi = item.parti_numarasi,
                miad = item.miad,
                urun_id = item.urun_id,
                bulundugu_yer = item.bulundugu_yer,
                durum = item.durum,
                id = item.id,
                giris_kullanici = item.giris_kullanici,
                manuel_karekod = item.manuel_karekod,
                qr_kod_id = item.qr_kod_id,
                sayim_bilgi_id = item.sayim_bilgi_id
            }).ToList();

            return list;


        }
    }
    /// <summary>
    /// Two rows are equal when their serial numbers match after upper-casing. A row with a null
    /// serial number makes Equals throw.
    /// </summary>
    class SayimKarekodBilgiEqualityComparer : EqualityComparer<ralsarel_view_sayim_karekod_bilgi>
    {
        public override bool Equals(ralsarel_view_sayim_karekod_bilgi x, ralsarel_view_sayim_karekod_bilgi y)
        {
            return x.seri_numarasi.ToUpper() == y.seri_numarasi.ToUpper();
        }

        public override int GetHashCode(ralsarel_view_sayim_karekod_bilgi obj)
        {
            // Every row gets the same hash, so hash-based collections compare each pair with
            // Equals. This keeps the hash consistent with the case-insensitive equality.
            return 0;
        }
    }
}
