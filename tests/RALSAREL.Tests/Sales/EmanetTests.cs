/*
 * Covers the trust (emanet) workflow against the database: giving a QR-coded unit to a patient,
 * reading it back through the select, filter, group and expired-code transactions, editing its
 * notes and due date, closing it through a prescription sale, and deleting open and closed items.
 * Give is the shared setup step: it inserts one item and returns its id, which the later queries
 * and deletes use. Stock, Int, Dec, Run and the New* helpers come from the statically imported
 * SalesSupport and TestSupport. The stock assertions follow how each step moves the product's
 * count: giving takes a unit out, a sale of a held unit takes nothing more, and deleting an open
 * item puts the unit back.
 */
using RALSAREL.Business.Transactions.Common.QrCode;
using RALSAREL.Business.Transactions.Satis;
using RALSAREL.Business.Transactions.Ticari.Satis;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.QRKod;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using static RALSAREL.Tests.Sales.SalesSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.Sales
{
    /// <summary>Items held in trust for patients (emanet): giving, listing, editing, closing by a sale and deleting.</summary>
    public class EmanetTests
    {
        public EmanetTests() => ConnectDatabase();

        /// <summary>
        /// Inserts one item at a default price of 25m, due in seven days. If the transaction fails,
        /// the test fails with its error text; otherwise the new id is read from the returned
        /// Emanet.
        /// </summary>
        private static int Give(int hasta, int urun, int qrId, decimal fiyat = 25m)
        {
            var response = Run<ObjectInsertResponse, EmanetInsertTransaction>(new ObjectInsertRequest
            {
                InsertItem = new Emanet { emanetBilgi = new ralsarel_tbl_emanet { hasta_id = hasta, urun_id = urun, qr_code_id = qrId, gecerli_psf_tutar = fiyat, emanet_tarihi = DateTime.Now, vade_tarihi = DateTime.Today.AddDays(7) } }
            });
            Assert.True(response.IsTransactionSuccess, response.ErrorMessageText);
            return ((Emanet)response.InsertedItem).emanetBilgi.id;
        }

        [Fact]
        public void AnItemIsGivenInTrustListedAndEdited()
        {
            // Two patients share one group id taken from the first six characters of Unique, so
            // the group queries can reach the item through the neighbour; int.Parse throws if
            // those characters are not digits.
            int grup = int.Parse(Unique().Substring(0, 6)), hasta = NewPatient(grup), komsu = NewPatient(grup), urun = NewProduct(5);
            // The code is dated yesterday, so the expired-code query further down finds the item.
            var qr = NewQr(urun, DateTime.Today.AddDays(-1));
            int emanetId = Give(hasta, urun, qr.qr_code_id);
            // Giving one unit takes the product's stock from 5 to 4.
            Assert.Equal(4, Stock(urun));
            // The QR row must now be out of stock, at place 3, and linked to the new item's id.
            Assert.Equal(1, Int("select count(*) from ralsarel_tbl_qr_kod where qr_code_id = @p0 and not stokta_mi and bulundugu_yer = 3 and emanet_id = @p1", qr.qr_code_id, emanetId));

            var held = Run<EmanetSelectResponse, EmanetSelectTransaction>(new EmanetSelectRequest { hastaId = hasta, selectType = 0 });
            Assert.Equal(qr.seri_numarasi, held.emanetList.Single().qrCode.seri_numarasi);
            var byId = Run<ObjectSelectByIdResponse, EmanetSelectByIdTransaction>(new ObjectSelectByIdRequest { id = emanetId });
            Assert.Equal(25m, ((ralsarel_tbl_emanet)byId.SelectedByIdItem).gecerli_psf_tutar);
            var filtered = Run<EmanetFilterSelectResponse, EmanetFilterSelectTransaction>(new EmanetFilterSelectRequest { hastaId = hasta, qrCode = qr, selectType = 0 });
            Assert.Equal(emanetId, filtered.emanetList.Single().EmanetBilgi.id);
            Assert.Equal(qr.qr_code_id, filtered.emanetList.Single().QrCode.qr_code_id);
            var patients = Run<ObjectSelectAllResponse, EmanetHastaSelectAllTransaction>(new ObjectSelectByIdRequest());
            // The patient list adds the item's 25m price into the patient's emanet_tutar.
            Assert.Contains(patients.SelectedAllItem.Cast<ralsarel_view_cari_hasta>(), p => p.cari_id == hasta && p.emanet_tutar == 25m);
            var expired = Run<ObjectSelectAllResponse, EmanetMiadiDolanQrSelectAllTransaction>(new EmanetMiadiDolanQrSelectAllRequest { HastaId = hasta });
            Assert.Equal(emanetId, ((ralsarel_view_emanet_qr)expired.SelectedAllItem.Single()).emanet_id);
            // Queried with the neighbour's id, the item comes back marked "G".
            var group = Run<EmanetGruptanSelectResponse, EmanetGruptanSelectTransaction>(new ObjectSelectByIdRequest { id = komsu });
            Assert.Equal("G", group.emanetList.Single().Grup);
            var byGroup = Run<HastaGrupSorguResponse, HastaGrupVeresiyeEmanetTransaction>(new HastaGrupSorguRequest { GrupId = grup });
            Assert.Equal(qr.qr_code_id, byGroup.EmanetGrup.Single().QrObject.qr_code_id);

            // The edit object carries only the id, patient, due date and two notes, and the update
            // must still keep the 30-day due date and the note.
            var edited = new ralsarel_tbl_emanet { id = emanetId, hasta_id = hasta, vade_tarihi = DateTime.Today.AddDays(30), emanet_notu = "reçete gelecek", emanet_fiyat_notu = "eski fiyat" };
            Assert.True(Run<ObjectUpdateResponse, EmanetUpdateTransaction>(new ObjectUpdateRequest { UpdateItem = edited }).IsTransactionSuccess);
            edited.emanet_fiyat_notu = "yeni fiyat";
            // This transaction changes only the price note; the reload afterwards checks that the
            // earlier note and due date were kept.
            Assert.True(Run<ObjectUpdateResponse, EmanetFiyatNotUpdateByHastaTransaction>(new ObjectUpdateRequest { UpdateItem = edited }).IsTransactionSuccess);
            var after = (ralsarel_tbl_emanet)Run<ObjectSelectByIdResponse, EmanetSelectByIdTransaction>(new ObjectSelectByIdRequest { id = emanetId }).SelectedByIdItem;
            Assert.Equal("reçete gelecek", after.emanet_notu);
            Assert.Equal("yeni fiyat", after.emanet_fiyat_notu);
            Assert.Equal(DateTime.Today.AddDays(30), after.vade_tarihi);
        }

        [Fact]
        public void AHeldQrCodeCannotBeGivenTwiceOrToAnother()
        {
            int hasta = NewPatient(), urun = NewProduct();
            var qr = NewQr(urun);
            Give(hasta, urun, qr.qr_code_id);

            // Giving a code that is already held fails, even to another patient.
            var again = Run<ObjectInsertResponse, EmanetInsertTransaction>(new ObjectInsertRequest
            {
                InsertItem = new Emanet { emanetBilgi = new ralsarel_tbl_emanet { hasta_id = NewPatient(), urun_id = urun, qr_code_id = qr.qr_code_id, emanet_tarihi = DateTime.Now } }
            });
            Assert.False(again.IsTransactionSuccess);
            // Of one held code and one fresh code, only the held one is returned as unsuitable.
            var control = Run<EmanetQRKodControlResponse, EmanetQRKodControlTransaction>(new EmanetQRKodControlRequest { EmanetQRIdList = new List<int> { qr.qr_code_id, NewQr(urun).qr_code_id } });
            Assert.Equal(qr.qr_code_id, control.UygunOlmayanQrList.Single().qr_code_id);
        }

        [Fact]
        public void ASaleClosesTheItemWhichThenCannotBeDeletedWhileAnOpenOneGoesBackToStock()
        {
            // Two units of a product starting at 6 are given, so stock starts this test at 4.
            int hasta = NewPatient(), urun = NewProduct(6);
            var qrSatilan = NewQr(urun);
            var qrAcik = NewQr(urun);
            int kapanan = Give(hasta, urun, qrSatilan.qr_code_id), acik = Give(hasta, urun, qrAcik.qr_code_id);
            Assert.Equal(4, Stock(urun));

            // The prescription comes: the sale line takes the held code (counted as from trust, so
            // the stock does not drop again) and the code moves onto the line (the item closes).
            var sale = ReceteliSatis(hasta, "E" + Unique(), Kalem(urun, 1, 25m));
            sale.SatisKalemler[0].QrCodeList = new List<ralsarel_tbl_qr_kod> { qrSatilan };
            var saved = Run<RALSAREL.Common.BusinessMessages.Ticari.Fatura.SatisFaturaInsertResponse, SatisFaturaInsertTransaction>(sale);
            Assert.True(saved.IsTransactionSuccess, saved.ErrorMessageText);
            // The sale of a held unit leaves stock at 4.
            Assert.Equal(4, Stock(urun));
            // The line's id is read from the request object after the insert, so the insert must
            // have written the new line id back into it.
            Assert.True(Run<QrCodeSatisaTasiResponse, QrCodeSatisaTasiTransaction>(new QrCodeSatisaTasiRequest
            {
                qr_kod_id_list = new List<int> { qrSatilan.qr_code_id }, bulundugu_yer = 2, satis_fatura_kalem_id = sale.SatisKalemler[0].SatisKalemBilgi.id
            }).IsTransactionSuccess);
            // With Kapandi true, only the item whose code was sold comes back from the two codes
            // asked about.
            var closed = Run<EmanetQrListKontrolResponse, EmanetQrKodListControlTransaction>(new EmanetSelectByQrRequest { idList = new List<int> { qrSatilan.qr_code_id, qrAcik.qr_code_id }, Kapandi = true });
            Assert.Equal(kapanan, closed.EmanetList.Single().id);
            // DateTime.MaxValue as both end dates leaves the list bounded by patient alone.
            var dokum = Run<EmanetDokumSelectResponse, EmanetDokumSelectByFilterTransaction>(new EmanetDokumSelectByFilterRequest { hasta_id = hasta, emanet_tarih_bitis = DateTime.MaxValue, kapanma_tarih_bitis = DateTime.MaxValue });
            // The closed item records the sale invoice that closed it.
            Assert.Equal(saved.SatisFaturaId, dokum.DokumList.Single(d => d.id == kapanan).satis_fatura_id);

            // The helper reloads the item by id before deleting, so the request carries its
            // current closed state; cikar fills SistemdenCikarma.
            Func<int, bool, ObjectDeleteResponse> delete = (id, cikar) => Run<ObjectDeleteResponse, EmanetDeleteTransaction>(new EmanetDeleteRequest
            {
                SistemdenCikarma = cikar, EmanetList = new List<Emanet> { new Emanet { emanetBilgi = (ralsarel_tbl_emanet)Run<ObjectSelectByIdResponse, EmanetSelectByIdTransaction>(new ObjectSelectByIdRequest { id = id }).SelectedByIdItem } }
            });
            // Deleting a closed item is refused, and the row stays closed.
            Assert.False(delete(kapanan, false).IsTransactionSuccess);
            Assert.Equal(1, Int("select count(*) from ralsarel_tbl_emanet where id = @p0 and kapandi", kapanan));

            Assert.True(delete(acik, false).IsTransactionSuccess);
            // Deleting the open item puts its unit back: stock goes from 4 to 5, and its code is
            // in stock again with emanet_id 0.
            Assert.Equal(5, Stock(urun));
            Assert.Equal(1, Int("select count(*) from ralsarel_tbl_qr_kod where qr_code_id = @p0 and stokta_mi and emanet_id = 0", qrAcik.qr_code_id));
            // Today's deleted items include the open item, found by its code's serial number.
            var silinen = Run<SilinenEmanetlerSelectFilteredResponse, SilinenEmanetSelectFilteredTransaction>(new SilinenEmanetlerSelectFilteredRequest { HastaId = hasta, IslemStartDate = DateTime.Today, IslemEndDate = DateTime.Today });
            Assert.Equal(qrAcik.seri_numarasi, silinen.EmanetList.Single().seri_numarasi);
        }

        [Fact]
        public void ADeleteRefusedForAClosedItemChargesNothing()
        {
            int hasta = NewPatient(), urun = NewProduct();
            int kapanan = Give(hasta, urun, NewQr(urun).qr_code_id), acik = Give(hasta, urun, NewQr(urun).qr_code_id);
            // The item is closed directly in SQL, without a sale.
            Execute("update ralsarel_tbl_emanet set kapandi = true where id = @p0", kapanan);
            // EmanetFiyatiniBorcGir asks the delete to charge the item's price to the patient's
            // account.
            Func<int, ObjectDeleteResponse> delete = id => Run<ObjectDeleteResponse, EmanetDeleteTransaction>(new EmanetDeleteRequest
            {
                EmanetFiyatiniBorcGir = true, EmanetList = new List<Emanet> { new Emanet { emanetBilgi = (ralsarel_tbl_emanet)Run<ObjectSelectByIdResponse, EmanetSelectByIdTransaction>(new ObjectSelectByIdRequest { id = id }).SelectedByIdItem } }
            });

            Assert.False(delete(kapanan).IsTransactionSuccess);
            // The refused delete leaves the patient with no account movements at all.
            Assert.Equal(0, Int("select count(*) from ralsarel_tbl_cari_hareket_v2 where cari_id = @p0", hasta));
            Assert.True(delete(acik).IsTransactionSuccess);
            // The accepted delete charges 25m, the default price Give used.
            Assert.Equal(25m, Dec("select sum(borc) from ralsarel_tbl_cari_hareket_v2 where cari_id = @p0", hasta));
        }
    }
}
