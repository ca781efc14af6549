/*
 * Drives the Takas transactions for swaps with another pharmacy. Swap invoices of type 1 (taken)
 * and type 2 (given) are recorded with lines and QR codes. They are listed by settled state, split
 * into per-unit rows, balanced, settled with the difference posted to the pharmacy's account, and
 * cancelled. They are then deleted into the deleted-rows tables. Record, Invoices and Units wrap
 * the common calls and assert that each one succeeds. Every test makes its own pharmacy, so the
 * pharmacy filters see only that test's rows. The settle-before-delete order matters: a settled
 * invoice can only be deleted after its settlement is cancelled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Business.Transactions.Takas;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Takas;
using RALSAREL.Common.Objects.BusinessMessages.Ticari.Takas;
using RALSAREL.Common.Objects.DataBaseTypes;
using Xunit;
using static RALSAREL.Tests.CountSwaps.CountSwapsSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.CountSwaps
{
    /// <summary>
    /// Swaps with another pharmacy through the Takas transactions: taken and given swap invoices with
    /// their QR codes, listed, balanced and settled, the settlement cancelled and the invoices deleted.
    /// </summary>
    public class SwapTests
    {
        public SwapTests()
        {
            ConnectDatabase();
        }

        /// <summary>
        /// The line total is quantity × unit price, for example 2 × 10 = 20. The reference prices
        /// are fixed at PSF 20, depot 12 and public 15, and any QR codes given are attached to the
        /// line.
        /// </summary>
        private static TakasBilgi Line(int urunId, int adet, decimal tutar, params ralsarel_tbl_qr_kod[] codes) => new TakasBilgi
        {
            urun_id = urunId, TakasAdet = adet, TakasTutar = tutar, TakasToplamTutar = adet * tutar, GecerliPsfTutar = 20m,
            GecerliDepocuFiyat = 12m, GecerliKamuFiyat = 15m, QrCodeList = codes.ToList()
        };

        /// <summary>
        /// The invoice's gross total is the sum of its line totals. The call must succeed with a
        /// positive id, which is returned for the later steps.
        /// </summary>
        private static int Record(int eczaneId, int tipi, params TakasBilgi[] lines)
        {
            var response = Run<TakasFaturaInsertUpdateResponse, TakasFaturaInsertTransaction>(new TakasFaturaInsertUpdateRequest
            {
                TakasFatura = new ralsarel_tbl_takas_fatura
                {
                    eczane_id = eczaneId, takas_tipi = tipi, islem_tarihi = DateTime.Today, islem_sahibi = "admin", user_id = 1,
                    takas_fatura_no = "TF" + Unique(), toplam_brut_takas_tutar = lines.Sum(x => x.TakasToplamTutar)
                },
                TakasList = lines.ToList()
            });
            Assert.True(response.IsTransactionSuccess);
            Assert.True(response.TakasFaturaId > 0);
            return response.TakasFaturaId;
        }

        /// <summary>
        /// MutabikGoster picks settled or unsettled invoices. A null list comes back as an empty
        /// array so callers can count it.
        /// </summary>
        private static ralsarel_view_takas_fatura[] Invoices(int eczaneId, bool mutabik)
        {
            var response = Run<TakasSelectByFilterResponse, TakasSelectByFilterTransaction>(new TakasSelectByFilterRequest { EczaneId = eczaneId, MutabikGoster = mutabik });
            Assert.True(response.IsTransactionSuccess);
            return response.TakasList ?? new ralsarel_view_takas_fatura[0];
        }

        private static TakasListeResponse Units(int eczaneId)
        {
            // Lists the pharmacy's per-unit rows and invoice lines; the settlement below is built
            // from these unit ids.
            var response = Run<TakasListeResponse, TakasListeVeriTransaction>(new TakasListeRequest { EczaneId = eczaneId, MutabikGoster = 1 });
            Assert.True(response.IsTransactionSuccess);
            return response;
        }

        [Fact]
        public void SwapsAreRecordedListedBalancedSettledAndDeleted()
        {
            int eczane = NewPharmacy();
            int p = NewProduct(5), q = NewProduct(2);
            var verilecek = NewQr(p);
            // Same trade number as the stocked code but a new serial number, so this is a new code
            // arriving with the taken invoice.
            var gelen = new ralsarel_tbl_qr_kod { global_ticaret_numarasi = verilecek.global_ticaret_numarasi, seri_numarasi = "SN" + Unique(), parti_numarasi = "P7", miad = new DateTime(2032, 3, 31) };

            // Taken: two units of P (one with a new code) and three of Q; given: P's code in stock.
            int alinan = Record(eczane, 1, Line(p, 2, 10m, gelen), Line(q, 3, 4m));
            int verilen = Record(eczane, 2, Line(p, 1, 10m, verilecek));
            // The incoming code's id is looked up by its serial number.
            int gelenId = Int("select qr_code_id from ralsarel_tbl_qr_kod where seri_numarasi = @p0", gelen.seri_numarasi);
            // QrState packs three fields; the taken and the given code must differ in the first
            // two. Deleting the invoices later moves each code into another state.
            Assert.Equal("true/6/true", QrState(gelenId));
            Assert.Equal("false/4/true", QrState(verilecek.qr_code_id));

            var listed = Invoices(eczane, false);
            // Both new invoices are unsettled; the lists are sorted so order does not matter.
            Assert.Equal(new[] { alinan, verilen }.OrderBy(x => x), listed.Select(x => x.id).OrderBy(x => x));
            Assert.Equal("Alınan Takas", listed.Single(x => x.id == alinan).takas_tipi_aciklama);
            Assert.Equal(1, listed.Single(x => x.id == verilen).uts_bilgi);
            var detail = Run<TakasDetailSelectResponse, TakasDetailSelectTransaction>(new TakasDetailSelectRequest { TakasId = alinan });
            // Lines come back in insertion order: 2 units of P, then 3 of Q.
            Assert.Equal(new[] { 2, 3 }, detail.SeciliKalemListesi.Select(x => x.TakasAdet));
            // P's line carries exactly the one code that arrived with it.
            Assert.Equal(gelenId, Assert.Single(detail.SeciliKalemListesi.Single(x => x.urun_id == p).QrCodeList).qr_code_id);
            Assert.True(detail.SeciliKalemListesi.Single(x => x.urun_id == p).UtsUrunu);
            var units = Units(eczane);
            // 2 + 3 taken units plus 1 given makes 6 unit rows, over 3 invoice lines.
            Assert.Equal(6, units.TakasUrunTekilList.Count);
            Assert.Equal(3, units.TakasFaturaKalemList.Count);

            // The balance at the swaps' own prices: 2 x 10 + 3 x 4 taken, 10 given.
            var balance = Run<TakasMutabakatBilgiSelectResponse, TakasMutabakatBilgiSelectTransaction>(new TakasMutabakatBilgiSelectRequest { TakasIdList = new List<int> { alinan, verilen } });
            Assert.True(balance.IsTransactionSuccess);
            Assert.Equal(5, balance.AlinanMalAdet);
            Assert.Equal(1, balance.VerilenMalAdet);
            Assert.Equal(32m, balance.AlinanMalTutar);
            Assert.Equal(10m, balance.VerilenMalTutar);
            // The difference is given minus taken: 10 − 32 = −22.
            Assert.Equal(-22m, balance.MutabakatFarki);

            // Settles all 6 units with settlement type 1 and writes the −22 difference to the
            // pharmacy's account.
            var settled = Run<TakasMutabikResponse, TakasMutabikTransaction>(new TakasMutabikRequest
            {
                TakasList = units.TakasUrunTekilList.Select(x => new ralsarel_tbl_takas_qr_code { id = x.id }).ToList(),
                MutabakatTipi = 1, FarkiCariyeKaydet = true, Fark = balance.MutabakatFarki, EczaneId = eczane, UserId = 1
            });
            Assert.True(settled.IsTransactionSuccess);
            // Once settled, neither invoice appears among the unsettled ones, and both are listed
            // as settled.
            Assert.Empty(Invoices(eczane, false));
            Assert.Equal(2, Invoices(eczane, true).Length);
            var settlement = Run<TakasMutabakatSelectFilteredResponse, TakasMutabakatSelectFilteredTransaction>(new TakasMutabakatSelectFilteredRequest
            {
                EczaneId = eczane, StartDate = DateTime.Today, EndDate = DateTime.Today, MutStartDate = DateTime.Today, MutEndDate = DateTime.Today
            });
            // Today's settlement listing holds 6 units under this settlement's id.
            Assert.Equal(6, settlement.MutabakatList.Where(x => x.mutabakat_id == settled.MutabakatId).Sum(x => x.adet));
            // The difference is posted as a credit of 22 on an account movement of operation type
            // 4 that points at the settlement.
            Assert.Equal(22m, Scalar("select alacak from ralsarel_tbl_cari_hareket_v2 where cari_id = @p0 and islem_tipi = 4 and islem_id = @p1", eczane, settled.MutabakatId));

            // A settled swap is not deleted; once the settlement is cancelled it is.
            Assert.False(Run<ObjectDeleteResponse, TakasDeleteTransaction>(new ObjectDeleteRequest { id = verilen }).IsTransactionSuccess);
            // Cancelling returns both invoices to unsettled and removes the type 4 account
            // movement.
            Assert.True(Run<TakasMutabakatIptalResponse, TakasMutabakatIptalTransaction>(new TakasMutabakatIptalRequest { MutabakatId = settled.MutabakatId }).IsTransactionSuccess);
            Assert.Equal(2, Invoices(eczane, false).Length);
            Assert.Equal(0, Int("select count(*) from ralsarel_tbl_cari_hareket_v2 where cari_id = @p0 and islem_tipi = 4", eczane));

            // With no settlement left, the given invoice is deleted and its code returns to the
            // state checked next.
            Assert.True(Run<ObjectDeleteResponse, TakasDeleteTransaction>(new ObjectDeleteRequest { id = verilen }).IsTransactionSuccess);
            Assert.Equal("true/1/true", QrState(verilecek.qr_code_id));
            Assert.True(Run<ObjectDeleteResponse, TakasDeleteTransaction>(new ObjectDeleteRequest { id = alinan }).IsTransactionSuccess);
            // Deleting the taken invoice leaves the code that arrived with it in yet another
            // state.
            Assert.Equal("false/6/false", QrState(gelenId));
            Assert.Empty(Invoices(eczane, true));
            // Deleted invoices are copied to the deleted-invoice table, two for this pharmacy.
            Assert.Equal(2, Int("select count(*) from ralsarel_tbl_takas_fatura_silinen where eczane_id = @p0", eczane));
            // All 6 unit rows are copied too, joined through the deleted invoice lines.
            Assert.Equal(6, Int("select count(*) from ralsarel_tbl_takas_qr_code_silinen s join ralsarel_tbl_takas_fatura_kalem_silinen k on k.id = s.takas_fatura_kalem_id where k.takas_fatura_id in (@p0, @p1)", alinan, verilen));
            // A second delete of the same invoice fails.
            Assert.False(Run<ObjectDeleteResponse, TakasDeleteTransaction>(new ObjectDeleteRequest { id = alinan }).IsTransactionSuccess);
        }

        [Fact]
        public void ASwapInvoiceIsEditedRepricedAndNotEditedOnceDeleted()
        {
            int eczane = NewPharmacy();
            int p = NewProduct(1);
            var kod = NewQr(p);
            int verilen = Record(eczane, 2, Line(p, 1, 10m, kod));
            // Reading the line back gives it its line id, which the edit and the repricing both
            // need.
            var line = Run<TakasDetailSelectResponse, TakasDetailSelectTransaction>(new TakasDetailSelectRequest { TakasId = verilen }).SeciliKalemListesi.Single();

            // The code is taken off the line and the line becomes two plain units.
            line.QrCodeList = new List<ralsarel_tbl_qr_kod>();
            // Removing the code and raising the quantity makes the line two plain units.
            line.TakasAdet = 2;
            var fatura = new ralsarel_tbl_takas_fatura { eczane_id = eczane, takas_tipi = 2, islem_tarihi = DateTime.Today, islem_sahibi = "admin", takas_fatura_no = "TF" + Unique() };
            // The update response lists, in QrKodListIptal, the codes the edit took off the
            // invoice.
            var edited = Run<TakasFaturaInsertUpdateResponse, TakasFaturaUpdateTransaction>(new TakasFaturaInsertUpdateRequest { TakasFaturaId = verilen, TakasFatura = fatura, TakasList = new List<TakasBilgi> { line } });
            Assert.True(edited.IsTransactionSuccess);
            Assert.Equal(kod.qr_code_id, Assert.Single(edited.QrKodListIptal).qr_code_id);
            // The released code ends in the same state as the given code did after its invoice was
            // deleted in the first test.
            Assert.Equal("true/1/true", QrState(kod.qr_code_id));
            // The line now has two unit rows with code id 0, meaning no code.
            Assert.Equal(2, Int("select count(*) from ralsarel_tbl_takas_qr_code where takas_fatura_kalem_id = @p0 and qr_code_id = 0", line.takas_kalem_id));

            // TakasId takes the line id here, not the invoice id, and Tutar is the new unit price.
            var repriced = Run<TakasTutarUpdateResponse, TakasTutarUpdateTransaction>(new TakasTutarUpdateRequest { TakasId = line.takas_kalem_id, Tutar = 11m });
            Assert.True(repriced.IsTransactionSuccess);
            var kalem = Assert.Single(Run<TakasFaturaKalemSelectByFaturaResponse, TakasFaturaKalemSelectByTakasTransaction>(new TakasFaturaKalemSelectByFaturaRequest { TakasId = verilen }).TakasKalemslemList);
            // Gross becomes 2 × 11 = 22 and the net stays 20. The invoice's gross total follows
            // the new line total.
            Assert.Equal(22m, kalem.secili_toplam_brut_fiyat);
            Assert.Equal(20m, kalem.secili_toplam_net_fiyat);
            Assert.Equal(22m, Scalar("select toplam_brut_takas_tutar from ralsarel_tbl_takas_fatura where id = @p0", verilen));

            // After deletion, any edit of the invoice is refused with this message.
            Assert.True(Run<ObjectDeleteResponse, TakasDeleteTransaction>(new ObjectDeleteRequest { id = verilen }).IsTransactionSuccess);
            var late = Run<TakasFaturaInsertUpdateResponse, TakasFaturaUpdateTransaction>(new TakasFaturaInsertUpdateRequest { TakasFaturaId = verilen, TakasFatura = fatura, TakasList = new List<TakasBilgi> { line } });
            Assert.False(late.IsTransactionSuccess);
            Assert.Equal("Silinmiş bir takas için güncelleme gerçekleştirilemez.", late.ErrorMessageText);
        }

        [Fact]
        public void TheLinesOfADeletedSwapInvoiceAreListed()
        {
            int eczane = NewPharmacy();
            int p = NewProduct(2);
            // A taken invoice with no codes, deleted straight away.
            int alinan = Record(eczane, 1, Line(p, 2, 10m));
            Assert.True(Run<ObjectDeleteResponse, TakasDeleteTransaction>(new ObjectDeleteRequest { id = alinan }).IsTransactionSuccess);

            // The deleted lines are listed by the invoice id.
            var silinen = Run<TakasSilinenKalemListeResponse, TakasSilinenFaturaKalemListTransaction>(new TakasListDetailSelectRequest { TakasIdList = new[] { alinan } });
            Assert.True(silinen.IsTransactionSuccess);
            Assert.Equal(p, Assert.Single(silinen.TakasSilinenFaturaKalem).urun_id);
        }

        [Fact]
        public void APerUnitSwapKeepsItsCodesAndIsUpdated()
        {
            int eczane = NewPharmacy();
            int p = NewProduct(0);
            // A code that is not yet in the database, tied to product p.
            var kod = new ralsarel_tbl_qr_kod { global_ticaret_numarasi = "0868" + Unique(), seri_numarasi = "SN" + Unique(), parti_numarasi = "P3", miad = new DateTime(2031, 1, 31), urun_id = p };
            var item = new TakasInsertUpdateItem
            {
                TakasBilgi = new ralsarel_tbl_takas { eczane_id = eczane, urun_id = p, takas_tipi = 1, islem_tarihi = DateTime.Today, birim_tutar = 9m, toplam_tutar = 9m, islem_sahibi = "admin" },
                QRCodes = new List<ralsarel_tbl_qr_kod> { kod }
            };
            // A per-unit insert returns one swap id per item.
            var inserted = Run<TakasInsertUpdateResponse, TakasInsertTransaction>(new TakasInsertUpdateRequest { TakasList = new List<TakasInsertUpdateItem> { item } });
            Assert.True(inserted.IsTransactionSuccess);
            int takasId = Assert.Single(inserted.TakasIdList);
            // The stored code records the swap's id and its type 1, joined as "id/1".
            Assert.Equal($"{takasId}/1", Scalar("select takas_id || '/' || takas_tipi from ralsarel_tbl_qr_kod where seri_numarasi = @p0", kod.seri_numarasi));

            // The row read back by id holds one unit, and its unit price is changed through the
            // generic update.
            var row = Assert.Single(Run<TakasSelectByIdListResponse, TakasSelectByIdListTransaction>(new TakasSelectByIdListRequest { TakasIdList = new List<int> { takasId } }).TakasList);
            Assert.Equal(1, row.adet);
            row.birim_tutar = 12m;
            Assert.True(Run<ObjectUpdateResponse, TakasUpdateTransaction>(new ObjectUpdateRequest { UpdateItem = row }).IsTransactionSuccess);
            Assert.Equal(12m, Scalar("select birim_tutar from ralsarel_tbl_takas where id = @p0", takasId));
        }

        [Fact]
        public void ASwapIsReadByItsCodesLinesUnitsAndProduct()
        {
            int eczane = NewPharmacy();
            int p = NewProduct(3), q = NewProduct(1);
            var kod = NewQr(p);
            // P's line carries a code and Q's line does not.
            int verilen = Record(eczane, 2, Line(p, 1, 10m, kod), Line(q, 1, 5m));
            var kalemP = Int("select id from ralsarel_tbl_takas_fatura_kalem where takas_fatura_id = @p0 and urun_id = @p1", verilen, p);
            var kalemQ = Int("select id from ralsarel_tbl_takas_fatura_kalem where takas_fatura_id = @p0 and urun_id = @p1", verilen, q);

            // Only P's code is listed for the invoice, linked to P's line.
            var codes = Run<TakasQrSelectResponse, TakasQrCodeSelectByFaturaNoTransactions>(new TakasSelectByIdListRequest { TakasIdList = new List<int> { verilen } });
            var code = Assert.Single(codes.TakasQrList);
            Assert.Equal(kod.qr_code_id, code.qr_code_id);
            Assert.Equal(kalemP, code.takas_kalem_id);
            Assert.Equal(kod.qr_code_id, Run<TakasOzetQrCodeSelectResponse, TakasOzetQrCodeSelectTransaction>(new TakasOzetQrCodeSelectRequest { TakasFaturaKalemId = kalemP }).TakasOzetQrCode.qr_code_id);
            // Q's line reports that it has no code.
            Assert.False(Run<TakasOzetQrCodeSelectResponse, TakasOzetQrCodeSelectTransaction>(new TakasOzetQrCodeSelectRequest { TakasFaturaKalemId = kalemQ }).TakasKarekodlu);

            // Line P has a single unit row, looked up by line id.
            var unit = Assert.Single(Run<TakasTekilListSelectByIdListResponse, TakasQrCodeIdSelectByTakasTransaction>(new ObjectSelectByIdRequest { id = kalemP }).TakasList);
            Assert.Equal(kod.qr_code_id, Assert.Single(Run<TakasQrSelectResponse, TakasQrSelectTransaction>(new TakasQrSelectRequest { TakasId = unit.id }).TakasQrList).qr_code_id);
            // Looking the unit up by its own id leads back to line P.
            Assert.Equal(kalemP, Assert.Single(Run<TakasTekilListSelectByIdListResponse, TakasTekilSelectByIdListTransaction>(new TakasSelectByIdListRequest { TakasIdList = new List<int> { unit.id } }).TakasList).takas_fatura_kalem_id);
            unit.mutabakat_fiyat_tipi = 6;
            // The updated unit comes back with the new price type 6.
            Assert.Equal(6, Assert.Single(Run<TakasQrCodeUpdateListResponse, TakasQrCodeListUpdateTransaction>(new TakasQrCodeUpdateListRequest { TakasQrCodeListesi = new List<ralsarel_tbl_takas_qr_code> { unit } }).TakasQrCodeListesi).mutabakat_fiyat_tipi);

            Assert.Equal(verilen, ((ralsarel_tbl_takas_fatura)Run<ObjectSelectByIdResponse, TakasSelectByIdTransaction>(new ObjectSelectByIdRequest { id = verilen }).SelectedByIdItem).id);
            // The invoice is also found from one of its line ids.
            Assert.Equal(verilen, ((ralsarel_tbl_takas_fatura)Run<ObjectSelectByIdResponse, TakasSelectByIdFaturaKalemIdTransaction>(new ObjectSelectByIdRequest { id = kalemQ }).SelectedByIdItem).id);
            // The pharmacy's first swap date is today, since its only swap was recorded today.
            Assert.Equal(DateTime.Today, (DateTime)Run<ObjectSelectByIdResponse, TakasEczaneSelectFirstDateTransaction>(new ObjectSelectByIdRequest { id = eczane }).SelectedByIdItem);
            var details = Run<TakasListDetailSelectResponse, TakasListDetailSelectTransaction>(new TakasListDetailSelectRequest { TakasIdList = new[] { verilen } });
            // The detail listing has one row per line, so two for this invoice.
            Assert.Equal(2, details.TakasDetayList.Count(x => x.takas_id == verilen));
            var perUnit = Run<TakasViewSelectByFilterResponse, TakasViewSelectByFilterTransaction>(new TakasSelectByFilterRequest { EczaneId = eczane });
            // The per-unit view filtered by pharmacy holds both products.
            Assert.Equal(new[] { p, q }.OrderBy(x => x), perUnit.TakasList.Select(x => x.urun_id).OrderBy(x => x));
            // Product p's summary shows a single given swap of one unit.
            var product = Assert.Single(Run<TakasOzetSelectByUrunIdResponse, TakasOzetSelectByUrunIdTransaction>(new TakasOzetSelectByUrunIdRequest { UrunId = p }).TakasList);
            Assert.Equal("Verilen", product.takas_durun);
            Assert.Equal(1L, product.takas_adet);
        }
    }
}
