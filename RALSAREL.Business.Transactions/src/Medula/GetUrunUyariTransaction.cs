/*
 * Turns each barcode-and-count line of a prescription request into a colour-coded stock and price
 * message. For each non-empty barcode it pads the code to 14 digits and finds the product ID
 * through UrunlerSelector. It then combines four lookups: the sold-prescription stock check, the
 * critical stock transaction, UrunById for the product details, and the future price transaction.
 * Their results set the remaining stock and choose one warning branch, whose entry then gets extra
 * fields from the product details and a future price comparison. An exception on any line ends the
 * loop and reports failure.
 */
using RALSAREL.Business.Transactions.Commercial.Bill.ProductPrice;
using RALSAREL.Business.Transactions.Commercial.Product;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Constants.Enums;
using RALSAREL.Common.Helpers.Mustahzar;
using RALSAREL.Common.Objects.CommonObjects.Selling;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.StaticData.CariSelect;
using RALSAREL.Common.StaticData.CariSelect.Objects;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.Medula
{
    /// <summary>
    /// Builds one colour-coded stock and price message per barcode line, in request order; an empty
    /// barcode still adds a blank entry so positions stay aligned.
    /// </summary>
    public class GetUrunUyariTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            MedulaUyariRequest rxRequest = RequestMessage as MedulaUyariRequest;
            List<MdlRenkUyari> uyarilar = new List<MdlRenkUyari>();
            MedulaUyariResponse UyarResponse = new MedulaUyariResponse();
            try
            {
                // A null or wrong-typed request throws here and the catch reports failure; an
                // empty BarkodAdetList gives success with an empty RenkUyariList.
                foreach (MdlBarkodAdet item in rxRequest.BarkodAdetList)
                {
                    if (!string.IsNullOrEmpty(item.Barkod))
                    {
                        string barkod = item.Barkod;
                        UrunIdFromBarcodRequest urunIdFromBarcodRequest = new UrunIdFromBarcodRequest
                        {
                            Header = rxRequest.Header
                        };
                        // Barcodes are left-padded with zeros to 14 digits before lookup; for
                        // example "8699" becomes "00000000008699".
                        while (barkod.Length < 14)
                        {
                            barkod = $"0{barkod}";
                        }

                        // This request is filled in but never executed; the product is looked up
                        // through UrunlerSelector instead.
                        urunIdFromBarcodRequest.Barcod = barkod;
                        // urunId stays 0 when the search returns no product, and the
                        // greater-than-zero check below then adds the orange not-found entry.
                        var urunId = 0;
                        var aramaDetay = new MustahzarAramaDetay()
                        {
                            SutunListesi = new List<string>() { "urun_id" }
                        };
                        // Only the urun_id column is requested, and the first matching product is
                        // used.
                        var urunIdReturnType = UrunlerSelector.UrunByBarkod(barkod, 0, aramaDetay, false);
                        // All three checks are needed: a null result, a null list and an empty
                        // list each leave urunId at 0 instead of throwing.
                        if (urunIdReturnType != null && urunIdReturnType.UrunListe != null && urunIdReturnType.UrunListe.Any())
                        {
                            urunId = urunIdReturnType.UrunListe[0].urun_id;
                        }
                        if (urunId > 0)
                        {
                            CheckSatilmisReceteStokTransaction satilmisReceteStokTransaction = new CheckSatilmisReceteStokTransaction();
                            CheckSatilmisReceteStokRequest satilmisReceteStokRequest = new CheckSatilmisReceteStokRequest()
                            {
                                Header = rxRequest.Header
                            };

                            satilmisReceteStokRequest.urun_id = urunId;
                            // The sold check is keyed by both the product ID and the request's
                            // prescription number.
                            satilmisReceteStokRequest.recete_no = rxRequest.receteNo;

                            // A non-empty result means this prescription already sold the product;
                            // its given count is added back to stock, and the "dinamik" flag marks
                            // this case.
                            var satisResponse = satilmisReceteStokTransaction.ExecuteTransaction(satilmisReceteStokRequest) as CheckSatilmisReceteStokResponse;

                            KritikStokSelectByIdTransaction selectByIdTransaction = new KritikStokSelectByIdTransaction();
                            RALSAREL.Common.BusinessMessages.CommonMessages.ObjectSelectByIdRequest idRequest = new RALSAREL.Common.BusinessMessages.CommonMessages.ObjectSelectByIdRequest()
                            {
                                Header = rxRequest.Header
                            };
                            // The same product ID drives the critical stock lookup, the detail
                            // lookup and the price lookup below.
                            idRequest.id = urunId;
                            var response = selectByIdTransaction.ExecuteTransaction(idRequest) as ObjectSelectByIdResponse;

                            // When no critical stock value is computed, it stays 0, and later
                            // falls back to the product's own kritik_stok_miktari.
                            var calculatedKritikStok = 0;
                            if (response.IsTransactionSuccess && response.SelectedByIdItem != null)
                            {
                                var item1 = response.SelectedByIdItem as RALSAREL.Common.Objects.Product.KritikStokInfo;
                                // A SelectedByIdItem of another type casts to null and also leaves
                                // the value at 0; otherwise KritikStokHelper.GetCurrentStok
                                // derives it from the KritikStokInfo.
                                calculatedKritikStok = item1 == null ? 0 : KritikStokHelper.GetCurrentStok(item1);
                            }


                            // UrunById supplies stock, stored critical stock, shelf place and
                            // pharmacy price; when it returns null, the line gets the not-found
                            // entry even though an ID was found.
                            var urunDetay = UrunlerSelector.UrunById(urunId);
                            // FiyatTarih is the current time, and the future-price filter below
                            // reads DateTime.Now again, so only prices dated after that moment
                            // count.
                            var request = new RALSAREL.Common.BusinessMessages.ProductPriceRequest()
                            {
                                UrunId = urunId,
                                FiyatTarih = DateTime.Now
                            };

                            var tr = new ProductFuturePriceSelectByIdTransaction();
                            var resp = tr.ExecuteTransaction(request) as RALSAREL.Common.BusinessMessages.ProductPriceTableResponse;

                            // bilgi stays null when the price call fails, returns an empty list,
                            // or has no price dated after now; then no future price text is shown
                            // and ChangeFuturePrice stays Sabit.
                            RALSAREL.Common.Objects.CommonObjects.Selling.MustahzarGelecekFiyatBilgi bilgi = null;
                            if (resp != null && resp.IsTransactionSuccess && resp.FiyatList != null && resp.FiyatList.Count > 0)
                            {
                                // The first future-dated price in list order is used; it is not
                                // sorted by date here.
                                var fiyat = resp.FiyatList.Where(x => x.tarih > DateTime.Now).FirstOrDefault();
                                if (fiyat != null)
                                    bilgi = new RALSAREL.Common.Objects.CommonObjects.Selling.MustahzarGelecekFiyatBilgi(fiyat.eczane_fiyat, fiyat.tarih);
                            }

                            if (urunDetay != null)
                            {
                                // For example, a computed value of 0 with a stored
                                // kritik_stok_miktari of 5 gives 5, while a computed value of 3
                                // keeps 3.
                                calculatedKritikStok = calculatedKritikStok == 0 ? urunDetay.kritik_stok_miktari : calculatedKritikStok;
                                var verilenAdet = 0;
                                bool dinamik = false;
                                // Only the first SonucList row's verilen_adet is added; any
                                // further rows are ignored.
                                if (satisResponse.IsTransactionSuccess && satisResponse.SonucList != null && satisResponse.SonucList.Count > 0)
                                {
                                    verilenAdet = verilenAdet + satisResponse.SonucList[0].verilen_adet;
                                    dinamik = true;
                                }

                                // ElementId is passed into each stock message so the entry can be
                                // tied back to its request line.
                                var recId = item.ElementId;
                                // Stock after adding back the count already given on this
                                // prescription; for example, stock 2 plus 3 given gives 5.
                                var kalanStok = urunDetay.stok_miktari + verilenAdet;
                                // An empty fiyatString adds nothing to the message text when there
                                // is no future price.
                                string fiyatString = "";
                                if (bilgi != null)
                                {
                                    // F2 always shows two decimals, so 12.5 appears as 12.50; the
                                    // date and number formats follow the current culture.
                                    fiyatString = "<br>Gelecek Fiyat Tarihi: " + bilgi.date.ToShortDateString() + "<br>Gelecek Fiyat: " + bilgi.price.ToString("F2");
                                }
                                // The branches are checked in order and the first match wins: out
                                // of stock, not enough stock, stock reaches exactly zero, at or
                                // below critical stock, then normal.
                                if (kalanStok <= 0)
                                {
                                    // For example, stock 0 with nothing given on this prescription
                                    // gives kalanStok 0 and this red entry; the after-sale line
                                    // then shows 0 minus Adet. The PSF format "0.##" drops
                                    // trailing zeros, so 12.50 shows as 12.5.
                                    uyarilar.Add(new MdlRenkUyari("#b4515f", "Stokta Yok <br>Mevcut Stok: " + urunDetay.stok_miktari.ToString() + (dinamik ? "" : "<br>Satış Sonrası Stok: " + (urunDetay.stok_miktari - item.Adet).ToString()) + (string.IsNullOrEmpty(urunDetay.raf_yeri) ? "" : "<br>Raf Yeri :" + urunDetay.raf_yeri) + "<br><b>PSF :" + urunDetay.eczane_fiyat.ToString("0.##") + "</b>" + fiyatString, barkod, recId));
                                }
                                else if (kalanStok < item.Adet)
                                {
                                    // For example, stock 2, Adet 3 and no earlier sale gives
                                    // kalanStok 2, which is below 3, so the text shows an
                                    // after-sale stock of -1.
                                    uyarilar.Add(new MdlRenkUyari("#b4515f", "Stok Yetersiz <br>Mevcut Stok: " + urunDetay.stok_miktari.ToString() + (dinamik ? "" : "<br>Satış Sonrası Stok: " + (urunDetay.stok_miktari - item.Adet).ToString()) + (string.IsNullOrEmpty(urunDetay.raf_yeri) ? "" : "<br>Raf Yeri :" + urunDetay.raf_yeri) + "<br><b>PSF :" + urunDetay.eczane_fiyat.ToString("0.##") + "</b>" + fiyatString, barkod, recId));
                                }
                                else if (kalanStok >= item.Adet && urunDetay.stok_miktari - item.Adet == 0 && !dinamik)
                                {
                                    // For example, stock 3 and Adet 3 with no earlier sale leaves
                                    // exactly 0 after the sale, giving the dark blue entry.
                                    uyarilar.Add(new MdlRenkUyari("#18508e", "Stok Kritik <br>Mevcut Stok: " + urunDetay.stok_miktari.ToString() + (dinamik ? "" : "<br>Satış Sonrası Stok: " + (urunDetay.stok_miktari - item.Adet).ToString()) + (string.IsNullOrEmpty(urunDetay.raf_yeri) ? "" : "<br>Raf Yeri :" + urunDetay.raf_yeri) + "<br><b>PSF :" + urunDetay.eczane_fiyat.ToString("0.##") + "</b>" + fiyatString, barkod, recId));
                                }
                                else if (kalanStok >= item.Adet && calculatedKritikStok >= urunDetay.stok_miktari - item.Adet && !dinamik)
                                {
                                    // For example, stock 5, Adet 2 and critical stock 3 leave 3
                                    // after the sale; 3 >= 3 gives the light blue entry.
                                    uyarilar.Add(new MdlRenkUyari("#69a6ea", "Stok Kritik <br>Mevcut Stok: " + urunDetay.stok_miktari.ToString() + (dinamik ? "" : "<br>Satış Sonrası Stok: " + (urunDetay.stok_miktari - item.Adet).ToString()) + (string.IsNullOrEmpty(urunDetay.raf_yeri) ? "" : "<br>Raf Yeri :" + urunDetay.raf_yeri) + "<br><b>PSF :" + urunDetay.eczane_fiyat.ToString("0.##") + "</b>" + fiyatString, barkod, recId));
                                }
                                else if (calculatedKritikStok >= urunDetay.stok_miktari && dinamik)
                                {
                                    // In the dinamik case Adet is not subtracted: stock 2 with
                                    // critical stock 4 gives light blue. The after-sale text is
                                    // always empty in this branch.
                                    uyarilar.Add(new MdlRenkUyari("#69a6ea", "Stok Kritik <br>Mevcut Stok: " + urunDetay.stok_miktari.ToString() + (dinamik ? "" : "<br>Satış Sonrası Stok: " + (urunDetay.stok_miktari - item.Adet).ToString()) + (string.IsNullOrEmpty(urunDetay.raf_yeri) ? "" : "<br>Raf Yeri :" + urunDetay.raf_yeri) + "<br><b>PSF :" + urunDetay.eczane_fiyat.ToString("0.##") + "</b>" + fiyatString, barkod, recId));
                                }
                                else
                                {
                                    // For example, stock 10, Adet 2 and critical stock 3 leave 8;
                                    // no earlier branch matches, so the entry is green.
                                    uyarilar.Add(new MdlRenkUyari("#008b00", "Mevcut Stok: " + urunDetay.stok_miktari.ToString() + (dinamik ? "" : "<br>Satış Sonrası Stok: " + (urunDetay.stok_miktari - item.Adet).ToString()) + (string.IsNullOrEmpty(urunDetay.raf_yeri) ? "" : "<br>Raf Yeri :" + urunDetay.raf_yeri) + "<br><b>PSF :" + urunDetay.eczane_fiyat.ToString("0.##") + "</b>" + fiyatString, barkod, recId));
                                }
                                // The entry added just above is always the last one, so m is never
                                // null here.
                                var m = uyarilar.LastOrDefault();
                                if (m != null)
                                {
                                    // These fields take the stored product values, so
                                    // KritikStokMiktari is kritik_stok_miktari even when
                                    // calculatedKritikStok was used to pick the branch.
                                    m.KritikStokMiktari = urunDetay.kritik_stok_miktari;
                                    m.StokMiktari = urunDetay.stok_miktari;
                                    m.RafYeri = urunDetay.raf_yeri;
                                    m.Adet = item.Adet;
                                    m.PSF = urunDetay.eczane_fiyat;
                                    // Sabit stays when there is no future price or when the future
                                    // price equals the current one.
                                    m.ChangeFuturePrice = ProjectEnums.GelecekFiyatDegisimDurumu.Sabit;
                                    if (bilgi != null)
                                    {
                                        // A positive result means the future price is lower; for
                                        // example, 10.00 - 12.50 = -2.50, which means the price is
                                        // rising.
                                        var calc = urunDetay.eczane_fiyat - bilgi.price;
                                        if (calc < new decimal(0))
                                        {
                                            m.ChangeFuturePrice = ProjectEnums.GelecekFiyatDegisimDurumu.Yukseliyor;
                                        }
                                        else if (calc > new decimal(0))
                                        {
                                            m.ChangeFuturePrice = ProjectEnums.GelecekFiyatDegisimDurumu.Dusuyor;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // This not-found entry carries no barcode or element ID, unlike
                                // the stock entries.
                                uyarilar.Add(new MdlRenkUyari("#ff7f00", "Ürün Bulunamadı"));
                            }
                        }
                        else
                        {
                            // The no-ID path uses the same orange message as the missing-details
                            // path above, so the two cases look alike to the caller.
                            uyarilar.Add(new MdlRenkUyari("#ff7f00", "Ürün Bulunamadı"));
                        }
                    }
                    else
                    {
                        uyarilar.Add(new MdlRenkUyari("", ""));
                    }
                }
                // The list is set only after every line is processed, so a throw on any line
                // leaves RenkUyariList unset and drops the entries built so far.
                UyarResponse.RenkUyariList = uyarilar;

                UyarResponse.IsTransactionSuccess = true;
            }
            catch
            {
                // Exceptions from any sub-transaction, lookup or cast in the loop end up here.
                UyarResponse.IsTransactionSuccess = false;
            }

            return UyarResponse;
        }
    }
}
