/*
 * Drives stock counts through the Sayim transactions against the shared test database. Helpers
 * open a main count, add sub-counts and build the entries: coded ones carry QR code rows, plain
 * ones an amount. They send the entries in one request, read the count back, and close it with
 * exactly the rows read. The tests check what closing does to product stock, QR code state, the
 * inventory trail and the count history. They also cover duplicate codes, deletion piece by piece,
 * the delete permission, setting one product's stock directly, the lists of missed, out-of-stock
 * and expired codes, and how fun_sayim_durum_getir judges a movement by its date. Every test that
 * opens a count removes it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Business.Transactions.Sayim;
using RALSAREL.Business.Transactions.Sayim.Sayim;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Mustahzar;
using RALSAREL.Common.BusinessMessages.Sayim;
using RALSAREL.Common.Constants.Enums;
using RALSAREL.Common.Objects.Authentication;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.TransactionHelper.BaseHelpers;
using Xunit;
using static RALSAREL.Tests.CountSwaps.CountSwapsSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.CountSwaps
{
    /// <summary>
    /// Stock counts through the Sayim transactions: a count with sub-counts, counted products and QR
    /// codes, compared with the stock, closed onto it and kept in the history; each test deletes or
    /// closes the counts it opens, so no count stays open for the bill and sale SQL of other tests.
    /// </summary>
    public class CountTests
    {
        /// <summary>
        /// Every test talks to the database, and xunit makes a new instance for each test, so each
        /// one connects first.
        /// </summary>
        public CountTests()
        {
            ConnectDatabase();
        }

        /// <summary>
        /// Opens a main count of the given type for user 1 under a unique name, and returns the id
        /// set on the returned row. The tests pass 1 for the shelf count and 0 for the others.
        /// </summary>
        private static int OpenCount(int tipi)
        {
            var response = Run<SayimInsertResponse, SayimInsertTransaction>(new SayimInsertRequest
            {
                AnaSayim = new ralsarel_tbl_sayim_ana_sayim { sayim_isim = "SAYIM " + Unique(), sayim_kullanici = 1, sayim_tipi = tipi }
            });
            Assert.True(response.IsTransactionSuccess);
            return response.AnaSayim.id;
        }

        /// <summary>
        /// Adds a named sub-count to the count. Product rows belong to a sub-count, so every entry
        /// needs one.
        /// </summary>
        private static int AddSubCount(int sayimId)
        {
            var response = Run<AltSayimInsertResponse, AltSayimInsertTransaction>(new AltSayimInsertRequest
            {
                AltSayim = new ralsarel_tbl_sayim_alt_sayim { sayim_id = sayimId, alt_sayim_isim = "RAF " + Unique(), kullanici_id = 1, kullanici_adi = "admin" }
            });
            Assert.True(response.IsTransactionSuccess);
            return response.AltSayim.id;
        }

        /// <summary>
        /// Copies a QR record into a counted-code row for the same product, with location 1 and
        /// entering user 1.
        /// </summary>
        private static ralsarel_tbl_sayim_karekod_bilgi Code(ralsarel_tbl_qr_kod qr) => new ralsarel_tbl_sayim_karekod_bilgi
        {
            urun_id = qr.urun_id, qr_kod_id = qr.qr_code_id, global_ticaret_numarasi = qr.global_ticaret_numarasi, seri_numarasi = qr.seri_numarasi,
            parti_numarasi = qr.parti_numarasi, miad = qr.miad, bulundugu_yer = 1, giris_kullanici = 1
        };

        /// <summary>
        /// The row's amount is the number of codes passed, so amount and code list always agree.
        /// raf may be null for counts that are not shelf counts.
        /// </summary>
        private static SayimBilgiGuncelleListObject Coded(int altSayimId, int urunId, string raf, params ralsarel_tbl_sayim_karekod_bilgi[] codes) => new SayimBilgiGuncelleListObject
        {
            IslemTipi = SayimBilgiGuncellemeIslemTipi.KarekodluInsert,
            AltSayimBilgi = new ralsarel_tbl_sayim_alt_sayim { id = altSayimId },
            UrunSayimBilgi = new ralsarel_tbl_sayim_urun_bilgi { urun_id = urunId, alt_sayim_id = altSayimId, stok_adet = codes.Length, raf_yeri = raf, karekodlu_sayim = true, son_kullanici_id = 1 },
            UrunSayimKarekodBilgi = codes.ToList()
        };

        /// <summary>
        /// A plain entry carries only an amount and no codes.
        /// </summary>
        private static SayimBilgiGuncelleListObject Plain(int altSayimId, int urunId, int adet, string raf) => new SayimBilgiGuncelleListObject
        {
            IslemTipi = SayimBilgiGuncellemeIslemTipi.KarekodsuzInsert,
            AltSayimBilgi = new ralsarel_tbl_sayim_alt_sayim { id = altSayimId },
            UrunSayimBilgi = new ralsarel_tbl_sayim_urun_bilgi { urun_id = urunId, alt_sayim_id = altSayimId, stok_adet = adet, raf_yeri = raf, son_kullanici_id = 1 },
            UrunSayimKarekodBilgi = new List<ralsarel_tbl_sayim_karekod_bilgi>()
        };

        /// <summary>
        /// Sends all entries in one request and asserts success. Callers then check the stored rows
        /// and any reported duplicates on the response.
        /// </summary>
        private static SayimBilgiGuncelleObjecListResponse Enter(params SayimBilgiGuncelleListObject[] items)
        {
            var response = Run<SayimBilgiGuncelleObjecListResponse, SayimBilgiListGuncelleTransaction>(new SayimBilgiGuncelleObjectListRequest { GuncellemeBilgiList = items.ToList() });
            Assert.True(response.IsTransactionSuccess);
            return response;
        }

        private static SayimBilgiGetirObjectsResponse Read(int sayimId)
        {
            var response = Run<SayimBilgiGetirObjectsResponse, SayimBilgiGetirTransaction>(new SayimBilgiGetirObjectsRequest { SayimId = sayimId });
            Assert.True(response.IsTransactionSuccess);
            return response;
        }

        /// <summary>
        /// Closes the count with exactly the product rows and codes read back, so it has to run
        /// after the entries. The response is returned unchecked, so a test can also expect a
        /// failure, as it does for a count id that does not exist.
        /// </summary>
        private static SayimKapatResponse Close(int sayimId, ProjectEnums.SayimTipi tipi)
        {
            var read = Read(sayimId);
            return Run<SayimKapatResponse, SayimKapatTransaction>(new SayimKapatRequest
            {
                SayimId = sayimId,
                StokSayimTipi = tipi,
                UrunSayimBilgi = read.UrunBilgiler.Select(u => new SayimBilgi { UrunSayimBilgi = u.UrunSayimBilgi, UrunSayimKarekodBilgi = u.UrunSayimKarekodBilgi }).ToList()
            });
        }

        /// <summary>
        /// A count is open while the select-all transaction still lists it; a null list is read as
        /// no open counts.
        /// </summary>
        private static bool IsOpen(int sayimId)
        {
            var all = Run<SayimSelectAllResponse, SayimSelectAllTransaction>(new ObjectSelectAllRequest());
            return (all.SayimListe ?? new List<ralsarel_tbl_sayim_ana_sayim>()).Any(x => x.id == sayimId);
        }

        [Fact]
        public void AShelfCountIsEnteredComparedClosedOntoTheStockAndKeptInTheHistory()
        {
            // The shelf name is unique to this run, so only these three products share it. A has 5
            // in stock and three stored codes, B has 4 and C has 2.
            string raf = "R" + Unique();
            int a = NewProduct(5, raf), b = NewProduct(4, raf), c = NewProduct(2, raf);
            var s1 = NewQr(a);
            var s2 = NewQr(a);
            var s3 = NewQr(a);
            // A code that is not yet in the QR table: it has A's trade number but a new serial.
            var yeni = new ralsarel_tbl_sayim_karekod_bilgi { urun_id = a, global_ticaret_numarasi = s1.global_ticaret_numarasi, seri_numarasi = "SN" + Unique(), parti_numarasi = "P9", miad = new DateTime(2032, 1, 31), bulundugu_yer = 1 };

            int sayimId = OpenCount(1);
            try
            {
                Assert.True(IsOpen(sayimId));
                int altId = AddSubCount(sayimId);
                var subCounts = Run<AltSayimSelectByAnaSayimIdResponse, AltSayimSelectByAnaSayimTransaction>(new AltSayimSelectByAnaSayimIdRequest { AnaSayimId = sayimId });
                Assert.Equal(altId, Assert.Single(subCounts.AltSayimListe).id);

                // A is counted as s1, s2 and the new code, which is 3 and leaves s3 uncounted. B
                // is counted as 6 with no codes, and C is not entered at all.
                var entered = Enter(Coded(altId, a, raf, Code(s1), Code(s2), yeni), Plain(altId, b, 6, raf));
                // None of the entered codes was already counted.
                Assert.Empty(entered.MukerrerKarekod);
                var coded = entered.GuncellemeBilgiList.Single(x => x.UrunSayimBilgi.urun_id == a);
                Assert.Equal(3, coded.UrunSayimBilgi.stok_adet);
                // All three codes, the new one included, got stored ids.
                Assert.Equal(3, coded.UrunSayimKarekodBilgi.Count(x => x.id > 0));
                Assert.Equal(6, entered.GuncellemeBilgiList.Single(x => x.UrunSayimBilgi.urun_id == b).UrunSayimBilgi.stok_adet);

                // Compared with the stock: A has 5 in stock and 3 counted, its third stored code is not counted.
                var read = Read(sayimId);
                var urunA = read.UrunBilgiler.Single(x => x.urun_id == a);
                Assert.Equal(5, urunA.MevcutSistemStok);
                Assert.Equal(3, urunA.GirilenStok);
                // SistemKarekodlar holds A's stored codes that are missing from the count, here
                // only s3.
                Assert.Equal(new[] { s3.qr_code_id }, urunA.SistemKarekodlar.Select(x => x.qr_code_id));
                var urunB = read.UrunBilgiler.Single(x => x.urun_id == b);
                Assert.Equal(4, urunB.MevcutSistemStok);
                Assert.Equal(6, urunB.GirilenStok);

                // A shelf count adds the stock kept elsewhere: A's uncounted code stays, B's stock is added to it.
                var closed = Close(sayimId, ProjectEnums.SayimTipi.MustahzarRaf);
                Assert.True(closed.IsTransactionSuccess);
                // Both counted products come back for a price decision; C, which was not counted,
                // does not.
                Assert.Equal(new[] { a, b }.OrderBy(x => x), closed.FiyatBelirlemeUrunler.OrderBy(x => x));
                // A ends at 3 counted plus its uncounted s3, which is 4. B ends at 6 counted plus
                // its 4, which is 10. C keeps its 2.
                Assert.Equal(4, Stock(a));
                Assert.Equal(10, Stock(b));
                Assert.Equal(2, Stock(c));
                Assert.Equal("true/1/true", QrState(s3.qr_code_id));
                // The new code is stored as in stock with location 11, apart from the stored codes
                // at location 1.
                Assert.Equal("true/11/true", (string)Scalar("select stokta_mi || '/' || bulundugu_yer || '/' || aktif from ralsarel_tbl_qr_kod where seri_numarasi = @p0", yeni.seri_numarasi));
                // C was not found on its shelf: its shelf place is cleared, A keeps the counted one.
                Assert.Null(Scalar("select raf_yeri from ralsarel_tbl_mustahzar_temel where urun_id = @p0", c));
                Assert.Equal(raf, Scalar("select raf_yeri from ralsarel_tbl_mustahzar_temel where urun_id = @p0", a));

                // Closing takes the count off the open list and into the history, which keeps the
                // count's type.
                Assert.False(IsOpen(sayimId));
                var history = Run<GecmisSayimListeResponse, GecmisSayimListeGetirTransaction>(new ObjectSelectAllRequest());
                Assert.Equal(1, history.AnaSayimList.Single(x => x.id == sayimId).sayim_tipi);
                var gecmis = Run<SayimBilgiGetirObjectsResponse, GecmisSayimBilgiGetirTransaction>(new SayimBilgiGetirObjectsRequest { SayimId = sayimId });
                Assert.True(gecmis.IsTransactionSuccess);
                var gecmisA = gecmis.UrunBilgiler.Single(x => x.urun_id == a);
                Assert.Equal(5, gecmisA.MevcutSistemStok);
                // The history keeps A's stock from before the close, 5 rather than the 4 it was
                // set to, along with the three counted codes.
                Assert.Equal(3, gecmisA.SayimKarekodAdet);
                Assert.Equal(6, gecmis.UrunBilgiler.Single(x => x.urun_id == b).GirilenStok);
            }
            finally
            {
                // Runs whether the test passed or not.
                Scalar("select fun_sayim_ana_sayim_delete(@p0)", sayimId);
            }
        }

        [Fact]
        public void APartialCountSetsTheStockToTheCountedCodesAndTakesTheOthersOut()
        {
            // A has 3 in stock and three codes, of which only s1 will be counted. B has 9 in
            // stock, no codes, and a trail row of 9 from which its stock can be rebuilt.
            int a = NewProduct(3), b = NewProduct(9);
            var s1 = NewQr(a);
            var s2 = NewQr(a);
            var s3 = NewQr(a);
            ProductsMovement(b, 9);

            int sayimId = OpenCount(0);
            try
            {
                int altId = AddSubCount(sayimId);
                Enter(Coded(altId, a, null, Code(s1)), Plain(altId, b, 7, null));
                // A partial count sets each counted product's stock to what was counted: A to its
                // 1 code, B to 7.
                Assert.True(Close(sayimId, ProjectEnums.SayimTipi.KismiUrunSayim).IsTransactionSuccess);
            }
            finally
            {
                Scalar("select fun_sayim_ana_sayim_delete(@p0)", sayimId);
            }

            Assert.Equal(1, Stock(a));
            Assert.Equal("true/1/true", QrState(s1.qr_code_id));
            // The uncounted codes leave stock with location 10 but stay active.
            Assert.Equal("false/10/true", QrState(s2.qr_code_id));
            Assert.Equal("false/10/true", QrState(s3.qr_code_id));
            // B has an inventory trail: the count writes its decrease (type 10), so rebuilding the trail keeps 7.
            Assert.Equal(7, Stock(b));
            // The newest trail row is type 10 with amount 2, that is 9 minus 7, and a resulting
            // total of 7.
            Assert.Equal("10/2/7", Scalar("select islem_tipi || '/' || urun_miktar || '/' || islem_sonrasi_toplam_envanter_adet from ralsarel_rpt_envanter_takip where urun_id = @p0 order by id desc limit 1", b));
            Scalar("select rpt_fun_envanter_tekrar_olustur(array[@p0], array[date '1980-01-01'])", b);
            Assert.Equal(7, Stock(b));
        }

        [Fact]
        public void AProductCountedInTwoSubCountsIsKeptInTheHistoryWithBothAmounts()
        {
            // Stock 4, and the default price of 20 from NewProduct.
            int a = NewProduct(4);
            int sayimId = OpenCount(0);
            try
            {
                int ilk = AddSubCount(sayimId), ikinci = AddSubCount(sayimId);
                // The same product is entered as 2 in one sub-count and as 3 in the other.
                Enter(Plain(ilk, a, 2, null), Plain(ikinci, a, 3, null));
                Assert.True(Close(sayimId, ProjectEnums.SayimTipi.KismiUrunSayim).IsTransactionSuccess);

                var gecmis = Run<SayimBilgiGetirObjectsResponse, GecmisSayimBilgiGetirTransaction>(new SayimBilgiGetirObjectsRequest { SayimId = sayimId });
                Assert.True(gecmis.IsTransactionSuccess);
                var gecmisA = gecmis.UrunBilgiler.Single(x => x.urun_id == a);
                // The history adds both rows, 2 plus 3 making 5 counted, and 5 at the price of 20
                // making 100.
                Assert.Equal(5, gecmisA.GirilenStok);
                Assert.Equal(100m, gecmisA.PsdToplam);
            }
            finally
            {
                Scalar("select fun_sayim_ana_sayim_delete(@p0)", sayimId);
            }
        }

        /// <summary>
        /// Writes one trail row of type 0, dated a day back, with a unit cost of 8 and with both
        /// the amount and the resulting total equal to adet. The trail therefore starts at that
        /// stock before the count opens.
        /// </summary>
        private static void ProductsMovement(int urunId, int adet)
        {
            Scalar("insert into ralsarel_rpt_envanter_takip (urun_id, islem_tipi, urun_miktar, urun_birim_maliyet, islem_sonrasi_toplam_envanter_adet, islem_tarihi) values (@p0, 0, @p1, 8, @p1, now() - interval '1 day')", urunId, adet);
        }

        [Fact]
        public void CodesAreCountedOnceRemovedAndTheCountIsTakenApartPieceByPiece()
        {
            // A has 2 in stock and two codes; B has 1.
            int a = NewProduct(2), b = NewProduct(1);
            var s1 = NewQr(a);
            var s2 = NewQr(a);
            int sayimId = OpenCount(0);
            try
            {
                int altId = AddSubCount(sayimId);
                // Only s1 is entered at first. row is A's stored row, with its id, and is reused
                // for the update below.
                var entered = Enter(Coded(altId, a, null, Code(s1)), Plain(altId, b, 1, null));
                var row = entered.GuncellemeBilgiList.Single(x => x.UrunSayimBilgi.urun_id == a).UrunSayimBilgi;

                // The same code again is not stored twice but reported; a new one joins the row.
                var again = Enter(new SayimBilgiGuncelleListObject
                {
                    IslemTipi = SayimBilgiGuncellemeIslemTipi.KarekodluGuncelleme,
                    AltSayimBilgi = new ralsarel_tbl_sayim_alt_sayim { id = altId },
                    UrunSayimBilgi = row,
                    UrunSayimKarekodBilgi = new List<ralsarel_tbl_sayim_karekod_bilgi> { Code(s1), Code(s2) }
                });
                // s1 is already in the row, so it comes back as the only duplicate. Only s2 is
                // added, giving 2 codes and an amount of 2.
                Assert.Equal(s1.seri_numarasi, Assert.Single(again.MukerrerKarekod).seri_numarasi);
                var codes = Assert.Single(again.GuncellemeBilgiList).UrunSayimKarekodBilgi;
                Assert.Equal(2, codes.Count);
                Assert.Equal(2, Assert.Single(again.GuncellemeBilgiList).UrunSayimBilgi.stok_adet);

                // The sub-count read back holds both products with their codes.
                var sub = Run<AltSayimBilgiSelectByAltSayimIdResponse, AltSayimBilgiSelectByIdTransaction>(new AltSayimBilgiSelectByAltSayimIdRequest { AltSayimId = altId });
                Assert.Equal(2, sub.SayimBilgi.UrunSayimlar.Count);
                Assert.Equal(2, sub.SayimBilgi.UrunSayimlar.Single(x => x.UrunSayimBilgi.urun_id == a).KarekodList.Count);

                // A code taken out of the count: the row's amount follows its codes.
                var removed = Run<ObjectDeleteResponse, SayimKarekodBilgiDeleteTransaction>(new ObjectDeleteRequest { DeleteItem = codes.Single(x => x.seri_numarasi == s2.seri_numarasi) });
                Assert.True(removed.IsTransactionSuccess);
                Assert.Equal(1, Int("select stok_adet from ralsarel_tbl_sayim_urun_bilgi where id = @p0", row.id));

                // A product row, then the sub-count, then the count go.
                int rowB = entered.GuncellemeBilgiList.Single(x => x.UrunSayimBilgi.urun_id == b).UrunSayimBilgi.id;
                Assert.True(Run<UrunBilgiDeleteResponse, SayimUrunBilgiDeleteTransaction>(new UrunBilgiDeleteRequest { SayimUrunBilgiId = rowB }).IsTransactionSuccess);
                Assert.Equal(0, Int("select count(*) from ralsarel_tbl_sayim_urun_bilgi where id = @p0", rowB));
                // Deleting the sub-count also removes the code rows of its product rows, as the
                // check on A's row shows.
                var subDeleted = Run<AltSayimDeleteResponse, AltSayimDeleteTransaction>(new AltSayimDeleteRequest { AltSayimId = altId });
                Assert.True(subDeleted.SilmeBasarili);
                Assert.Equal(0, Int("select count(*) from ralsarel_tbl_sayim_karekod_bilgi where sayim_bilgi_id = @p0", row.id));
                Assert.Null(Run<AltSayimSelectByIdResponse, AltSayimSelectByIdTransaction>(new AltSayimSelectByIdRequest { AltSayimId = altId }).AltSayim);
                var deleted = Run<SayimDeleteResponse, SayimDeleteTransaction>(new SayimDeleteRequest { SayimId = sayimId });
                Assert.True(deleted.SilmeBasarili);
                Assert.False(IsOpen(sayimId));
            }
            finally
            {
                Scalar("select fun_sayim_ana_sayim_delete(@p0)", sayimId);
            }
        }

        [Fact]
        public void ASubCountNeedsItsCountAndDeletingNeedsThePermission()
        {
            // One thousand above the largest existing id, so no count has it.
            int missing = Int("select coalesce(max(id), 0) + 1000 from ralsarel_tbl_sayim_ana_sayim");
            var orphan = Run<AltSayimInsertResponse, AltSayimInsertTransaction>(new AltSayimInsertRequest { AltSayim = new ralsarel_tbl_sayim_alt_sayim { sayim_id = missing, alt_sayim_isim = "YOK" } });
            Assert.False(orphan.IsTransactionSuccess);
            // Closing a count that does not exist fails as well.
            Assert.False(Close(missing, ProjectEnums.SayimTipi.KismiUrunSayim).IsTransactionSuccess);

            int sayimId = OpenCount(0);
            try
            {
                // For the scope of the using block the user holds only the count delete function,
                // with delete not allowed.
                using (OnlyPermission(new AuthenticationFunction { FunctionType = new SayimDeleteTransaction().FunctionType, OpDelete = false }))
                {
                    try
                    {
                        // Runs through TransactionHelper directly, so the refusal can be read from
                        // AuthenticationSuccess.
                        Assert.False(TransactionHelper.Execute<SayimDeleteTransaction>(new SayimDeleteRequest { SayimId = sayimId }).AuthenticationSuccess);
                    }
                    catch (KeyNotFoundException)
                    {
                        // The refusal's text looks the permission's name up and may not find it; the delete does not run either way.
                    }
                    Assert.True(IsOpen(sayimId));
                    // With ForceExecute the delete goes through despite the refused permission,
                    // and the count leaves the open list.
                    Assert.True(TransactionHelper.Execute<SayimDeleteTransaction>(new SayimDeleteRequest { SayimId = sayimId, ForceExecute = true }).IsTransactionSuccess);
                    Assert.False(IsOpen(sayimId));
                }
            }
            finally
            {
                Scalar("select fun_sayim_ana_sayim_delete(@p0)", sayimId);
            }
        }

        [Fact]
        public void AProductsStockIsSetByItsCodesOrByAnAmount()
        {
            // coded has 4 in stock and three codes; gelen is a code not yet stored, sharing s1's
            // trade number.
            int coded = NewProduct(4), plain = NewProduct(2);
            var s1 = NewQr(coded);
            var s2 = NewQr(coded);
            var s3 = NewQr(coded);
            var gelen = new ralsarel_tbl_qr_kod { global_ticaret_numarasi = s1.global_ticaret_numarasi, seri_numarasi = "SN" + Unique(), parti_numarasi = "P2", miad = new DateTime(2032, 5, 31) };

            // Closing by codes sets the stock to the codes passed: s1, s2 and gelen make 3. s3,
            // which is not passed, goes out of stock with location 10, and gelen is stored in
            // stock with location 11.
            var byCodes = Run<StokIslemeKapatResponse, StokIslemeKapatTransaction>(new StokIslemeKapatRequest { UrunId = coded, KarekodluSayim = true, KarekodListe = new List<ralsarel_tbl_qr_kod> { s1, s2, gelen } });
            Assert.True(byCodes.IsTransactionSuccess);
            Assert.Equal(3, Stock(coded));
            Assert.Equal("false/10/true", QrState(s3.qr_code_id));
            Assert.Equal("true/11/true", (string)Scalar("select stokta_mi || '/' || bulundugu_yer || '/' || aktif from ralsarel_tbl_qr_kod where seri_numarasi = @p0", gelen.seri_numarasi));

            // Without codes the stock is set to the amount given, from 2 to 7.
            Assert.True(Run<StokIslemeKapatResponse, StokIslemeKapatTransaction>(new StokIslemeKapatRequest { UrunId = plain, StokMiktar = 7 }).IsTransactionSuccess);
            Assert.Equal(7, Stock(plain));
        }

        [Fact]
        public void TheCountListsWhatItMissedWhatIsOutOfStockAndWhatHasExpired()
        {
            // Four codes of A: kayitli and sayilmayan are in stock, satilmis is out of stock, and
            // eski is in stock but ten days past its expiry. recete is a sale that is not
            // finished.
            int a = NewProduct(3);
            var kayitli = NewQr(a);
            var sayilmayan = NewQr(a);
            var satilmis = NewQr(a, stokta: false);
            var eski = NewQr(a, miad: DateTime.Today.AddDays(-10));
            int recete = Int("insert into ralsarel_tbl_satis_recete (fatura_id, islem_no, sonlandirilmis) values (0, @p0, false) returning id", "S" + Unique());
            int sayimId = OpenCount(0);
            try
            {
                int altId = AddSubCount(sayimId);
                // kayitli, satilmis and eski are counted; sayilmayan is not.
                Enter(Coded(altId, a, null, Code(kayitli), Code(satilmis), Code(eski)));

                var missed = Run<SayilmamisKarekodListesiResponse, SayimSayimdaOlmayanKarekodlariGetirTransaction>(new ObjectSelectAllRequest());
                // Each list is narrowed to product A, because the shared database holds rows from
                // other tests.
                Assert.Equal(new[] { sayilmayan.qr_code_id }, missed.SayilmamisKarekodListesi.Where(x => x.urun_id == a).Select(x => x.qr_code_id));
                var outOfStock = Run<SayimStoktaOlmayanSayilmisKarekodlarResponse, SayimStoktaOlmayanSayilmisKarekodlariGetirTransaction>(new ObjectSelectAllRequest());
                Assert.Equal(new[] { satilmis.qr_code_id }, outOfStock.StoktaOlmayipSayilmamisKarekodlar.Where(x => x.urun_id == a).Select(x => x.qr_code_id));
                var expired = Run<SayimMiadiDolmusUrunlerResponse, SayimMiadiDolanKarekodlarTransaction>(new ObjectSelectAllRequest());
                Assert.Equal(new[] { eski.qr_code_id }, expired.MiadiDolanUrunler.Where(x => x.urun_id == a).Select(x => x.qr_code_id));

                var inStock = Run<StokKarekodListGetirResponse, StokTamKarekodTransaction>(new ObjectSelectAllRequest());
                // The in-stock list holds A's three in-stock codes in the order they were created,
                // counted or not, and leaves out satilmis.
                Assert.Equal(new[] { kayitli.qr_code_id, sayilmayan.qr_code_id, eski.qr_code_id }, inStock.KarekodList.Where(x => x.urun_id == a).Select(x => x.qr_code_id));
                var unfinished = Run<SayimSonlandirilmisReceteSelectAllResponse, SayimSonlandirilmamisReceteSelectTransaction>(new ObjectSelectAllRequest());
                // The sale inserted with sonlandirilmis false appears among the unfinished ones.
                Assert.Contains(unfinished.ReceteListe, x => x.id == recete);
            }
            finally
            {
                Scalar("select fun_sayim_ana_sayim_delete(@p0)", sayimId);
                // The sale row is removed too, so it does not stay unfinished for other tests.
                Scalar("delete from ralsarel_tbl_satis_recete where id = @p0", recete);
            }
        }

        /// <summary>
        /// What the bill and sale SQL asks during a count (fun_sayim_durum_getir): a movement dated after
        /// the count started still changes the stock and enters the count; one dated before it leaves
        /// the stock of a counted product to the count.
        /// </summary>
        [Fact]
        public void AMovementDuringACountChangesTheStockOrTheCountByItsDate()
        {
            // Only counted gets a row in the count; other has none.
            int counted = NewProduct(1), other = NewProduct(1);
            int sayimId = OpenCount(0);
            try
            {
                Enter(Plain(AddSubCount(sayimId), counted, 1, null));
                // Reads the two flags of fun_sayim_durum_getir for a moment given as SQL text and
                // a product id, joined as stock flag/count flag.
                string State(string when, int urunId) => (string)Scalar($"select (s).stok_duzenleme_yap || '/' || (s).sayim_duzenleme_yap from (select fun_sayim_durum_getir({when}, @p0) as s) x", urunId);
                // An hour after the count started, on the counted product, both the stock and the
                // count change.
                Assert.Equal("true/true", State("localtimestamp + interval '1 hour'", counted));
                // A day before the count started, on the counted product, neither changes.
                Assert.Equal("false/false", State("localtimestamp - interval '1 day'", counted));
                // The same earlier moment on a product not in the count changes the stock only.
                Assert.Equal("true/false", State("localtimestamp - interval '1 day'", other));
            }
            finally
            {
                Scalar("select fun_sayim_ana_sayim_delete(@p0)", sayimId);
            }
        }
    }
}
