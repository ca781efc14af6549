/*
 * Runs the cash-register sale transactions against a live database and checks what they return or
 * write. Each test builds its own patient, sale, sale lines and account movements with raw SQL,
 * with Unique() appended to names and numbers, then calls a transaction through Run and asserts on
 * the receipt data or on the rows left behind. The receipt tests trace how discounts, payments,
 * remaining debt and prescription amounts come out of those rows. The queue test follows one entry
 * from waiting through locking, completion and posting. The register test covers type limits,
 * queue state, per-computer order and stored receipts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using RALSAREL.Business.Transactions.Yazarkasa;
using RALSAREL.Business.Transactions.Yazarkasa.EczaciPos;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Settings;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Yazarkasa;
using RALSAREL.Common.Objects.BusinessMessages.Yazarkasa.EczaciPos;
using RALSAREL.Common.Objects.BusinessMessages.Yazarkasa.OKC;
using RALSAREL.Common.Objects.Yazarkasa;
using Xunit;
using static RALSAREL.Tests.CountSwaps.CountSwapsSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.CountSwaps
{
    /// <summary>
    /// The cash registers (ÖKC) and the EczacıPOS queue through the Yazarkasa transactions: a sale's
    /// receipt, the queue a register works through, the registers with their types, order and state.
    /// </summary>
    public class CashRegisterTests
    {
        /// <summary>
        /// xUnit makes a new instance for every test, so the connection is set up again before each
        /// test method runs.
        /// </summary>
        public CashRegisterTests()
        {
            ConnectDatabase();
        }

        /// <summary>
        /// The identity number is "2" followed by the first ten characters of Unique(), so it is
        /// eleven characters long and differs between runs; the surname gets its own unique suffix.
        /// </summary>
        private static int NewPatient() => Int("insert into ralsarel_tbl_cari_hasta (adi, soyadi, tckn, sehir, email) values ('Kasa', @p0, @p1, 'Ankara', 'k@example.org') returning id", "Test" + Unique(), "2" + Unique().Substring(0, 10));

        private static int NewSale(int hastaId, int islemTipi, decimal toplam) =>
            Int("insert into ralsarel_tbl_satis_fatura (islem_tipi, cari_id, hasta_id, receteli, toplam_brut_fiyat, hasta_payi) values (@p0, @p1, @p1, @p0 = 4, @p2, @p2) returning id", islemTipi, hastaId, toplam);

        /// <summary>
        /// The line's tax rate is fixed at 10. The receipt's discount rate is worked out from
        /// iskontosuz against tutar, and hastaPayi and fark feed the prescription receipt's
        /// contribution and price-difference items.
        /// </summary>
        private static void NewLine(int satisId, int urunId, int adet, decimal iskontosuz, decimal tutar, decimal hastaPayi = 0, decimal fark = 0) =>
            Scalar("insert into ralsarel_tbl_satis_fatura_kalem (satis_fatura_id, urun_id, verilen_adet, toplam_iskontosuz_tutar, genel_iskonto_sonrasi_toplam_brut_tutar, gecerli_kdv_orani, hasta_payi_tutar, toplam_fark) " +
                   "values (@p0, @p1, @p2, @p3, @p4, 10, @p5, @p6)", satisId, urunId, adet, iskontosuz, tutar, hastaPayi, fark);

        /// <summary>A movement of the sale's account: its debt (odeme_tipi 0) or a payment carried in tutar.</summary>
        private static void NewMovement(int hastaId, int satisId, int odemeTipi, decimal borc, decimal tutar, int pos = 0) =>
            Scalar("insert into ralsarel_tbl_cari_hareket_v2 (cari_id, tarih, islem_tarihi, islem_tipi, islem_id, borc, odeme_tipi, tutar, banka_pos_id) values (@p0, now(), now(), 2, @p1, @p2, @p3, @p4, @p5)",
                   hastaId, satisId, borc, odemeTipi, tutar, pos);

        [Fact]
        public void ARetailReceiptCarriesTheLinesThePaymentsAndWhatIsLeftOnAccount()
        {
            int hasta = NewPatient();
            int a = NewProduct(5), b = NewProduct(5);
            int satis = NewSale(hasta, 1, 42.5m);
            NewLine(satis, a, 2, 20m, 20m);
            NewLine(satis, b, 1, 25m, 22.5m);
            // One debt of 42.5 and two payments: 20 in cash and 15 by card through bank 3.
            NewMovement(hasta, satis, 0, 42.5m, 0m);
            NewMovement(hasta, satis, 1, 0m, 20m);
            NewMovement(hasta, satis, 2, 0m, 15m, pos: 3);

            // GetReceiptData asks only for the receipt content; the call without it, further down,
            // is the one that marks the sale as sent.
            var receipt = Run<YazarkasaSendSellResponse, YazarkasaSendSellTransaction>(new YazarkasaSendSellRequest { SatisFaturaId = satis, GetReceiptData = true }).ResultData;
            Assert.False(receipt.Receteli);
            Assert.Equal(42.5m, receipt.ToplamTutar);
            // Line a is 20 before and after discount, so 0%. Line b drops from 25 to 22.5, so 2.5
            // / 25 = 10%.
            Assert.Equal(new[] { 0m, 10m }, receipt.UrunBilgiler.Select(x => x.IskontoOran));
            Assert.Equal(new[] { 2, 1 }, receipt.UrunBilgiler.Select(x => x.UrunAdet));
            Assert.Equal(20m, receipt.OdemeBilgiler.Single(x => x.OdemeTipi == SatisOdemeTipi.Nakit).OdemeTutar);
            var kart = receipt.OdemeBilgiler.Single(x => x.OdemeTipi == SatisOdemeTipi.Pos);
            Assert.Equal(15m, kart.OdemeTutar);
            Assert.Equal(3, kart.PosBankaNo);
            // What is left on account is the debt less the payments: 42.5 - 20 - 15 = 7.5,
            // reported as its own payment entry.
            Assert.Equal(7.5m, receipt.OdemeBilgiler.Single(x => x.OdemeTipi == SatisOdemeTipi.KalanBorc).OdemeTutar);
            Assert.Equal(Scalar("select tckn from ralsarel_tbl_cari_hasta where id = @p0", hasta), receipt.TCKN);

            // Sent to the register, the sale is marked "-" until the register gives it a number.
            Run<YazarkasaSendSellResponse, YazarkasaSendSellTransaction>(new YazarkasaSendSellRequest { SatisFaturaId = satis });
            // After the plain send, the sale row holds the placeholder register number "-", and
            // reading the receipt again reports the default state rather than an issued receipt.
            Assert.Equal("-", Scalar("select yazarkasa_no from ralsarel_tbl_satis_fatura where id = @p0", satis));
            Assert.Equal(YazarkasaFisHataDurumu.Default, Run<YazarkasaSendSellResponse, YazarkasaSendSellTransaction>(new YazarkasaSendSellRequest { SatisFaturaId = satis, GetReceiptData = true }).ResultData.YazarkasaDurum);
        }

        [Fact]
        public void ASaleSentToTheRegisterIsReportedSent()
        {
            int hasta = NewPatient();
            int satis = NewSale(hasta, 1, 10m);
            // The sale is sent through both paths, the register send and the POS send, and it has
            // no lines or payments; both must succeed and leave the same "-" mark.
            Assert.True(Run<YazarkasaSendSellResponse, YazarkasaSendSellTransaction>(new YazarkasaSendSellRequest { SatisFaturaId = satis }).IsTransactionSuccess);
            Assert.True(Run<EczaciPOSSendSaleResponse, EczaciPOSSendSaleTransaction>(new EczaciPOSSendSaleRequest { SatisFaturaId = satis }).IsTransactionSuccess);
            Assert.Equal("-", Scalar("select yazarkasa_no from ralsarel_tbl_satis_fatura where id = @p0", satis));
        }

        [Fact]
        public void AFailedReceiptStillNamesItsSaleAfterTheDataContractSerializer()
        {
            // The prescription's contribution (3) has no contribution line on the sale, so no receipt is made.
            int hasta = NewPatient();
            // Sale type 4 makes this a prescription sale, so the send looks for a prescription
            // record and its contribution.
            int satis = NewSale(hasta, 4, 30m);
            NewLine(satis, NewProduct(5), 1, 30m, 30m);
            // il_katki_payi is 3, but the only line has no hasta_payi_tutar, so the receipt cannot
            // be built and the transaction fails.
            Scalar("insert into ralsarel_tbl_satis_recete (fatura_id, hasta_id, islem_no, erecete_no, recete_tarihi, il_katki_payi, ilac_katilim_payi_elden) values (@p0, @p1, @p2, 'E1', current_date, 3, true)", satis, hasta, "R" + Unique());
            var response = Run<EczaciPOSSendSaleResponse, EczaciPOSSendSaleTransaction>(new EczaciPOSSendSaleRequest { SatisFaturaId = satis, GetReceiptData = true });
            Assert.False(response.IsTransactionSuccess);

            // The answer reaches the client through the data contract serializer.
            var serializer = new DataContractSerializer(typeof(EczaciPOSSendSaleResponse));
            // The failed response is written to memory and read back, so the check covers the sale
            // id as it arrives after serialization, not only the object in memory.
            var akis = new MemoryStream();
            serializer.WriteObject(akis, response);
            // The stream must be rewound to the start before ReadObject, or reading begins at its
            // end.
            akis.Position = 0;
            Assert.Equal(satis, ((EczaciPOSSendSaleResponse)serializer.ReadObject(akis)).satisFaturaId);
        }

        [Fact]
        public void AFreeItemIsPrintedWithoutADiscount()
        {
            int hasta = NewPatient();
            int satis = NewSale(hasta, 1, 20m);
            NewLine(satis, NewProduct(5), 1, 20m, 20m);
            // The second line is free: 0 before and after discount. Its rate must come out 0
            // rather than a division of zero by zero.
            NewLine(satis, NewProduct(5), 1, 0m, 0m);
            NewMovement(hasta, satis, 0, 20m, 0m);
            NewMovement(hasta, satis, 1, 0m, 20m);

            var response = Run<EczaciPOSSendSaleResponse, EczaciPOSSendSaleTransaction>(new EczaciPOSSendSaleRequest { SatisFaturaId = satis, GetReceiptData = true });
            Assert.True(response.IsTransactionSuccess, response.ErrorMessageText);
            // Both lines are expected at a 0% rate: the first is full price and the second is
            // free.
            Assert.Equal(new[] { 0m, 0m }, response.ResultData.UrunBilgiler.Select(x => x.IskontoOran));
        }

        [Fact]
        public void ACardPaymentKeepsItsBankWhenACashPaymentFollows()
        {
            int hasta = NewPatient();
            int satis = NewSale(hasta, 1, 30m);
            NewLine(satis, NewProduct(5), 1, 30m, 30m);
            NewMovement(hasta, satis, 0, 30m, 0m);
            // The card payment comes before the cash payment. The test checks that the later cash
            // movement does not replace the card payment's bank number.
            NewMovement(hasta, satis, 2, 0m, 20m, pos: 3);
            NewMovement(hasta, satis, 1, 0m, 10m);

            var okc = Run<YazarkasaSendSellResponse, YazarkasaSendSellTransaction>(new YazarkasaSendSellRequest { SatisFaturaId = satis, GetReceiptData = true }).ResultData;
            Assert.Equal(3, okc.OdemeBilgiler.Single(x => x.OdemeTipi == SatisOdemeTipi.Pos).PosBankaNo);
            var pos = Run<EczaciPOSSendSaleResponse, EczaciPOSSendSaleTransaction>(new EczaciPOSSendSaleRequest { SatisFaturaId = satis, GetReceiptData = true }).ResultData;
            // The POS receipt names its card type differently from the register receipt, but it
            // must carry the same bank, 3.
            Assert.Equal(3, pos.OdemeBilgiler.Single(x => x.OdemeTipi == SatisOdemeTipi.KREDI_KARTI).PosBankaNo);
        }

        [Fact]
        public void APrescriptionReceiptCarriesTheContributionThePriceDifferenceAndThePrescription()
        {
            int hasta = NewPatient();
            int a = NewProduct(5);
            int satis = NewSale(hasta, 4, 5m);
            // The line is 30, of which the patient pays a 3 contribution and a 2 price difference.
            NewLine(satis, a, 1, 30m, 30m, hastaPayi: 3m, fark: 2m);
            string islemNo = "R" + Unique();
            // The record's islem_no, not its erecete_no, is what the receipt is expected to give
            // as ReceteNo.
            Scalar("insert into ralsarel_tbl_satis_recete (fatura_id, hasta_id, islem_no, erecete_no, recete_tarihi, il_katki_payi, fiyat_farki, ilac_katilim_payi_elden) values (@p0, @p1, @p2, 'E1', current_date, 3, 2, true)", satis, hasta, islemNo);
            NewMovement(hasta, satis, 0, 5m, 0m);
            NewMovement(hasta, satis, 1, 0m, 5m);

            var response = Run<EczaciPOSSendSaleResponse, EczaciPOSSendSaleTransaction>(new EczaciPOSSendSaleRequest { SatisFaturaId = satis, GetReceiptData = true });
            Assert.True(response.IsTransactionSuccess, response.ErrorMessageText);
            var receipt = response.ResultData;
            Assert.True(receipt.Receteli);
            Assert.Equal(islemNo, Assert.Single(receipt.ReceteBilgiler).ReceteNo);
            // The contribution and the price difference appear as two extra receipt items, 3 and
            // 2.
            Assert.Equal(3m, receipt.UrunBilgiler.Single(x => x.UrunTipi == KalemUrunTipi.ILAC_KATILIM_PAYI).ToplamTutar);
            Assert.Equal(2m, receipt.UrunBilgiler.Single(x => x.UrunTipi == KalemUrunTipi.HASTA_FARK).ToplamTutar);
            // The payments add up to the 5 the patient owes: the 3 contribution plus the 2
            // difference, which is also the sale total and the cash paid.
            Assert.Equal(5m, receipt.OdemeBilgiler.Sum(x => x.OdemeTutar));
            Assert.Equal("Ankara", receipt.CustomerInfo.City);
        }

        [Fact]
        public void AQueuedSaleIsTakenByOneRegisterFinishedAndPosted()
        {
            int hasta = NewPatient();
            int satis = NewSale(hasta, 1, 12m);
            // The entry is added as "Waiting" for the sale's 12, all of it in cash.
            var added = Run<EczaciPosQueueAddResponse, EczaciPosQueueAddTransaction>(new EczaciPosQueueAddRequest
            {
                satis_fatura_id = satis, status = "Waiting", totalamount = 12m, cashamount = 12m, date_post = DateTime.Now, updatedate = DateTime.Now, currentfirstname = "Kasa"
            });
            Assert.True(added.IsTransactionSuccess);
            // Lists the sale's queue entries for today, filtered by finished: false gives the open
            // entries and true the completed ones.
            EczaciPosQueueSelectResponse List(bool? finished) => Run<EczaciPosQueueSelectResponse, EczaciPosQueueListSelectAllTransaction>(new EczaciPosQueueSelectRequest { satis_fatura_id = satis, finished = finished, startDate = DateTime.Today, endDate = DateTime.Today });
            var queued = Assert.Single(List(false).ResultList);
            Assert.Equal(added.Id, queued.id);
            Assert.Equal("Waiting", queued.status);

            // One register takes it; another cannot take it while it is held.
            EczaciPosQueueUpdateLockedResponse Lock(bool locked) => Run<EczaciPosQueueUpdateLockedResponse, EczaciPosQueueUpdateLockedTransaction>(new EczaciPosQueueUpdateLockedRequest { id = added.Id, locked = locked });
            // The first lock succeeds. The second, on an entry already held, is expected to fail,
            // so two registers cannot take the same entry.
            Assert.True(Lock(true).IsTransactionSuccess);
            Assert.False(Lock(true).IsTransactionSuccess);

            var finishedState = Run<EczaciPosQueueUpdateResponse, EczaciPosQueueUpdateStatusTransaction>(new EczaciPosQueueUpdateStatusRequest
            {
                id = added.Id, status = "Completed", finished = true, terminalserialnumber = "T1", updatedate = DateTime.Now, documentno = "F" + Unique(), cashamount = 12m
            });
            Assert.True(finishedState.IsTransactionSuccess);
            var done = Assert.Single(List(true).ResultList);
            // Completing the entry is expected to release its lock and record the register serial
            // "T1".
            Assert.False(done.locked);
            Assert.Equal("T1", done.terminalserialnumber);
            Assert.Empty(List(false).ResultList);
            // A finished entry no longer shows as open and can no longer be locked.
            Assert.False(Lock(true).IsTransactionSuccess);

            string belge = "Z" + Unique();
            // Posting passes back the ids 77 and 88, which the select below uses to find the same
            // entry again.
            var posted = Run<EczaciPosQueueListAfterPostUpdateResponse, EczaciPosQueueSendUpdateTransaction>(new EczaciPosQueueListAfterPostUpdateRequest
            {
                id = added.Id, satis_fatura_id = satis, invoiceid_post = 77, pospaymentid_post = 88, status = "Posted", finished = true, date_post = DateTime.Now,
                updatedate = DateTime.Now, currentidentifier_post = "11111111111", totalamount_post = 12m, aciklama = "tamam", terminalserialnumber = "T1", documentno = belge
            });
            Assert.Equal(added.Id, posted.Id);
            Assert.Equal(added.Id, Assert.Single(Run<EczaciPosQueueSelectResponse, EczaciPosQueueListSelectAllTransaction>(new EczaciPosQueueSelectRequest { invoiceid = 77, pospaymentid = 88, satis_fatura_id = satis }).ResultList).id);
            // The register's document number is the sale's register number now: its receipt is already issued.
            Scalar("update ralsarel_tbl_eczacipos_queue_list set documentno = @p0 where id = @p1", belge, added.Id);
            // The second post carries only the id and status. It is expected to copy the entry's
            // stored documentno into the sale's yazarkasa_no.
            Run<EczaciPosQueueListAfterPostUpdateResponse, EczaciPosQueueSendUpdateTransaction>(new EczaciPosQueueListAfterPostUpdateRequest { id = added.Id, status = "Posted", finished = true });
            // With a register number in place of "-", the POS receipt read reports the receipt as
            // already issued and reported by the register.
            Assert.Equal(belge, Scalar("select yazarkasa_no from ralsarel_tbl_satis_fatura where id = @p0", satis));
            Assert.Equal(YazarkasaFisHataDurumu.FIS_KESILMIS_YAZARKASA_TARAFINDAN_BILDIRILMIS,
                Run<EczaciPOSSendSaleResponse, EczaciPOSSendSaleTransaction>(new EczaciPOSSendSaleRequest { SatisFaturaId = satis, GetReceiptData = true }).ResultData.YazarkasaDurum);

            // An id that matches no entry makes the post fail rather than succeed with nothing
            // changed.
            Assert.False(Run<EczaciPosQueueListAfterPostUpdateResponse, EczaciPosQueueSendUpdateTransaction>(new EczaciPosQueueListAfterPostUpdateRequest { id = -1, status = "Posted" }).IsTransactionSuccess);
        }

        [Fact]
        public void RegistersAreKeptWithinTheirTypeOrderedPerComputerAndReportTheirState()
        {
            string marka = "MARKA " + Unique();
            // The new type has max_device_count 1, which limits how many active registers can be
            // saved under it.
            int tip = Int("insert into ralsarel_tbl_okc_types (device_mark, device_model, max_device_count, device_active, device_type) values (@p0, 'M1', 1, true, 2) returning id", marka);
            // A model document row for the same mark and model makes the pair show up in the model
            // list below.
            Scalar("insert into ralsarel_tbl_okc_device_model_document (device_mark, model, document_info) values (@p0, 'M1', '{\"document_list\":[]}')", marka);
            var types = Run<OKCTypesListSelectResponse, OKCTypesListTransaction>(new OKCTypesListSelectRequest { device_mark = marka });
            Assert.Equal(tip, Assert.Single(types.ResultList).id);
            Assert.Contains(Run<OKCDeviceModelListSelectResponse, OKCDeviceModelListAllTransaction>(new ObjectSelectAllRequest()).DeviceModelList, x => x.device_mark == marka && x.model == "M1");

            string pc = "PC" + Unique();
            var saved = Run<OKCListSaveResponse, OKCListSaveTransaction>(new OKCListSaveRequest { okc_name = "KASA 1", connected_pc_name = pc, active = true, okc_types_id = tip });
            Assert.True(saved.IsTransactionSuccess);
            // The type allows one active register: a second is refused until the first is set aside.
            var second = new OKCListSaveRequest { okc_name = "KASA 2", connected_pc_name = pc, active = true, okc_types_id = tip };
            // The first register already uses the type's one active slot, so this save is refused.
            Assert.False(Run<OKCListSaveResponse, OKCListSaveTransaction>(second).IsTransactionSuccess);
            // Saving with the first register's id and active false updates that register instead
            // of adding one, which frees the slot.
            Assert.True(Run<OKCListSaveResponse, OKCListSaveTransaction>(new OKCListSaveRequest { id = saved.id, active = false, okc_types_id = tip }).IsTransactionSuccess);
            // The same request that failed before now succeeds, and its new id is kept as the
            // second register.
            int ikinci = Run<OKCListSaveResponse, OKCListSaveTransaction>(second).id;
            Assert.True(ikinci > 0);

            // A receipt waits in the second register's queue: its state counts it and it cannot be deleted.
            Scalar("insert into ralsarel_tbl_okc_queue (okc_id, pc_name, durum, created_date) values (@p0, @p1, 0, now())", ikinci, pc);
            // The status update returns the id of the register it changed, and the list below
            // shows the new status 1.
            Assert.Equal(ikinci, Run<OKCStatusUpdateResponse, OKCStatusUpdateTransaction>(new OKCStatusUpdateRequest { okc_id = ikinci, status = 1 }).id);
            var listed = Assert.Single(Run<OKCListSelectResponse, OKCListTransaction>(new OKCListSelectRequest { okc_types_id = tip, active = true }).ResultList);
            Assert.Equal(ikinci, listed.id);
            Assert.Equal(1, listed.status);
            Assert.Equal(1, listed.queue_count);
            Assert.Equal(marka, listed.device_mark);
            // The second register has a waiting queue row, so the delete check refuses it. The
            // first register has none and passes.
            Assert.False(Run<OKCDeleteControlResponse, OKCDeleteControlTransaction>(new OKCDeleteControlRequest { id = ikinci }).Result);
            Assert.True(Run<OKCDeleteControlResponse, OKCDeleteControlTransaction>(new OKCDeleteControlRequest { id = saved.id }).Result);

            // The computer uses the registers in its order; saving an order again moves it.
            Run<OKCPcOrderListSaveResponse, OKCPcOrderListSaveTransaction>(new OKCPcOrderListSaveRequest { okc_id = saved.id, pc_name = pc, order_no = 1 });
            Run<OKCPcOrderListSaveResponse, OKCPcOrderListSaveTransaction>(new OKCPcOrderListSaveRequest { okc_id = ikinci, pc_name = pc, order_no = 2 });
            // Saving the first register again with order 3 moves it rather than adding a second
            // entry, so the order becomes second register, then first.
            Run<OKCPcOrderListSaveResponse, OKCPcOrderListSaveTransaction>(new OKCPcOrderListSaveRequest { okc_id = saved.id, pc_name = pc, order_no = 3 });
            var order = Run<OKCPcOrderListSelectResponse, OKCPcOrderListTransaction>(new OKCPcOrderListSelectRequest { pc_name = pc }).ResultList;
            // Only two entries are expected in the computer's list, ordered by order_no: the
            // second register at 2, then the first at 3.
            Assert.Equal(new[] { ikinci, saved.id }, order.Select(x => x.okc_id));
            Assert.True(Run<OKCPcOrderListDeleteResponse, OKCPcOrderListDeleteTransaction>(new OKCPcOrderListDeleteRequest { pc_name = pc }).IsTransactionSuccess);
            Assert.Empty(Run<OKCPcOrderListSelectResponse, OKCPcOrderListTransaction>(new OKCPcOrderListSelectRequest { pc_name = pc }).ResultList);

            // The stored receipt row must keep the register id it was saved with, checked by
            // reading okc_id straight from the table.
            var fis = Run<FisInsertResponse, OkcFisSaveTransaction>(new FisInsertRequest { FisNo = 12, ZNo = 3, FisTarihi = DateTime.Now, OkcId = ikinci, IslemId = 5, IslemTipi = 1 });
            Assert.Equal(ikinci, Int("select okc_id from ralsarel_tbl_fis where id = @p0", fis.InsertedId));
        }

        [Fact]
        public void TheIngenicoSettingsAreReadFromTheRegisterSettings()
        {
            string seri = "SERI" + Unique();
            string ayarlar = GenericSerializeHelper.SerializeObjectToString(new IngenicoSetupSettings { SeriNumarasi = seri, PerakendeSatistaOtomatikFisBas = true });
            // All rows for register type 3 are deleted first, so the read below can only find the
            // settings written by this test.
            Scalar("delete from ralsarel_sys_yazarkasa_settings where yazarkasa_turu = 3");
            Scalar("insert into ralsarel_sys_yazarkasa_settings (yazarkasa_turu, yazarkasa_ayarlar) values (3, @p0)", ayarlar);
            // The settings are stored as a string serialized by GenericSerializeHelper and must
            // come back as the same values when read for type 3.
            var settings = Run<YazarkasaSettingsResponse, YazarkasaSettingTransaction>(new YazarkasaSettingsRequest { YazarkasaTip = 3 });
            Assert.Equal(seri, settings.IngenicoSettings.SeriNumarasi);
            Assert.True(settings.IngenicoSettings.PerakendeSatistaOtomatikFisBas);
        }
    }
}
