/*
 * Runs the e-invoice record transactions against the CI database and checks what each lookup
 * returns after every step. Each test inserts a record through the insert transaction, reads it
 * back by invoice number, id, relation code or linked bill, changes it, and deletes it. Records
 * carry a fresh Guid relation code and a number built from Unique(), so runs do not meet each
 * other's rows. The first test links a record to a purchase return saved with
 * PurchaseBillsSupport. The second uses a record with no linked bill.
 */
using RALSAREL.Business.Transactions.Ticari.EFaturaEntegrasyon;
using RALSAREL.Business.Transactions.Ticari.Fatura;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.BusinessMessages.Ticari.EFaturaEntegrasyon;
using RALSAREL.Common.Objects.BusinessMessages.Ticari.EInvoiceEntegrasyon;
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using static RALSAREL.Tests.PurchaseBills.PurchaseBillsSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.PurchaseBills
{
    /// <summary>The e-invoice records (ralsarel_tbl_efatura_entegration) of Ticari/EFaturaEntegrasyon.</summary>
    public class EInvoiceRecordTests
    {
        /// <summary>
        /// xUnit makes a new instance for every test, so the data layer is pointed at the CI
        /// database before each test runs.
        /// </summary>
        public EInvoiceRecordTests() => ConnectDatabase();

        /// <summary>
        /// Looks a record up by invoice number with FaturaTuru 0. The tests expect null once the
        /// record has been deleted.
        /// </summary>
        private static ralsarel_tbl_efatura_entegration Get(string faturaNo) =>
            Run<EInvoiceEntegrationGetInvoiceResponse, EInvoiceEntegrationGetInvoiceTransaction>(new EInvoiceEntegrationGetInvoiceRequest { FaturaNo = faturaNo, FaturaTuru = 0 }).TblEfaturaEntegration;

        /// <summary>
        /// Inserts a record of type 0 with status 1, linked to the given bill ids; with no ids, as
        /// in the second test, it stays unlinked. Asserting success and a positive id here lets
        /// callers use the returned id directly.
        /// </summary>
        private static int Insert(string relation, string faturaNo, params int[] faturaIdList)
        {
            var response = Run<EInvoiceEntegrationInsertResponse, EInvoiceEntegrationInsertTransaction>(new EInvoiceEntegrationInsertRequest
            {
                EInvoiceInfo = new ralsarel_tbl_efatura_entegration { relation_code = relation, fatura_no = faturaNo, fatura_xml = "<Invoice/>", fatura_durum = 1, fatura_turu = 0 },
                EDonusumTipi = 4,
                FaturaIdList = faturaIdList.ToList()
            });
            Assert.True(response.IsTransactionSuccess);
            Assert.True(response.EInvoiceInfo.id > 0);
            return response.EInvoiceInfo.id;
        }

        [Fact]
        public void ARecordOfAPurchaseReturnIsMadeAnsweredRenumberedAndDeleted()
        {
            // The return takes 1 unit at 5 from the warehouse, so the product is seeded with 5 in
            // stock to take it from.
            int depo = NewWarehouse(), urun = NewProduct(stok: 5);
            int iadeId = Save(NewBill(depo, 4, Kalem(1, urun, 1, 5m)));
            // The prefix is "Q" plus 8 characters of Unique(), so the last-document-id lookup by
            // prefix sees only this run's numbers, 0001 and then 0002.
            string prefix = "Q" + Unique().Substring(0, 8), relation = Guid.NewGuid().ToString();
            int id = Insert(relation, prefix + "0001", iadeId);

            Assert.Equal(relation, Get(prefix + "0001").relation_code);
            Assert.Equal(prefix + "0001", Run<EInvoiceEntegrationGetInvoiceResponse, EInvoiceEntegrationGetInvoiceWithIdTransaction>(new EInvoiceEntegrationGetInvoiceRequest { FaturaId = id }).TblEfaturaEntegration.fatura_no);
            Assert.Equal(id, Run<EInvoiceEntegrationGetInvoiceResponse, EInvoiceEntegrationGetInvoiceWithRelationCodeTransaction>(new EInvoiceEntegrationGetInvoiceRequest { RelationCode = relation }).TblEfaturaEntegration.id);
            Assert.Equal(prefix + "0001", Run<EInvoiceEntegrationCheckInvoiceResponse, EInvoiceEntegrationCheckInvoiceTransaction>(new EInvoiceEntegrationCheckInvoiceRequest { unique_code = relation }).invoice_number);
            // A check with an unknown Guid must fail, while the known relation code gives back its
            // invoice number.
            Assert.False(Run<EInvoiceEntegrationCheckInvoiceResponse, EInvoiceEntegrationCheckInvoiceTransaction>(new EInvoiceEntegrationCheckInvoiceRequest { unique_code = Guid.NewGuid().ToString() }).IsTransactionSuccess);
            // Finding the record by the return's bill id and type 4, and seeing its id and number
            // in the bill view, shows that FaturaIdList stored the link.
            Assert.Equal(id, Run<EInvoiceEntegrationGetInvoiceResponse, EDonusumFaturaNoVeTipiyleDonusumBilgiGetirTransacion>(new EInvoiceEntegrationGetInvoiceRequest { FaturaId = iadeId, FaturaTipi = 4 }).TblEfaturaEntegration.id);
            var view = (ralsarel_view_faturalar)Run<ObjectSelectByIdResponse, FaturaViewSelectByFaturaIdTransaction>(new ObjectSelectByIdRequest { id = iadeId }).SelectedByIdItem;
            Assert.Equal(id, view.e_donusum_id);
            Assert.Equal(prefix + "0001", view.efatura_no);

            // Stores answer code 1300 with status 2. The record is then expected in the list
            // filtered by status 2 over a range of today only.
            Assert.True(Run<EInvoiceEntegrationUpdateResponseResponse, EInvoiceEntegrationUpdateResponseTransaction>(new EInvoiceEntegrationUpdateResponseRequest
            {
                _response_code = "1300", _response_explanation = "Kabul edildi", _response_cause = "", _fatura_durum = 2, _fatura_no = prefix + "0001", _fatura_turu = 0
            }).IsTransactionSuccess);
            Assert.Equal("1300", Get(prefix + "0001").response_code);
            var byState = Run<EInvoiceEntegrationGetInvoiceResponse, EInvoiceSelectByFaturaDurumAndDateTransaction>(new EInvoiceEntegrationGetInvoiceRequest
            {
                FaturaDurumu = 2, FaturaTuru = 0, FaturaBaslangicTarihi = DateTime.Today, FaturaBitisTarihi = DateTime.Today
            });
            Assert.Contains(byState.TblEfaturaEntegrationList, e => e.id == id);

            // Renumbers 0001 to 0002 and replaces the XML. The last document id for the prefix
            // must then be 0002.
            Assert.True(Run<EInvoiceEntegrationUpdateDocumentIdResponse, EInvoiceEntegrationUpdateDocumentIdTransaction>(new EInvoiceEntegrationUpdateDocumentIdRequest
            {
                _fatura_no = prefix + "0001", _fatura_turu = 0, _new_fatura_no = prefix + "0002", _fatura_xml = "<Invoice id='2'/>"
            }).IsTransactionSuccess);
            Assert.Equal(prefix + "0002", Run<EInvoiceEntegrationGetDocumentIDResponse, EInvoiceGetLastDocumentIDTransaction>(new EInvoiceEntegrationGetDocumentIDRequest { prefix = prefix }).lastDocumentID);

            // A full update starts from the record as read back, so only the XML changes.
            var record = Get(prefix + "0002");
            record.fatura_xml = "<Invoice id='3'/>";
            Assert.True(Run<EInvoiceEntegrationUpdateResponse, EInvoiceEntegrationUpdateTransaction>(new EInvoiceEntegrationUpdateRequest { EFaturaBilgi = record, LogDescription = "test" }).IsTransactionSuccess);
            Assert.Equal("<Invoice id='3'/>", Get(prefix + "0002").fatura_xml);

            // Deleting by id succeeds once. The second call finds no row and reports failure.
            Assert.True(Run<EDonusumFaturaSilResponse, EDonusumFaturaSilWithDonusumIdTransaction>(new EDonusumFaturaSilRequest { DonusumId = id }).IsTransactionSuccess);
            Assert.Null(Get(prefix + "0002"));
            Assert.False(Run<EDonusumFaturaSilResponse, EDonusumFaturaSilWithDonusumIdTransaction>(new EDonusumFaturaSilRequest { DonusumId = id }).IsTransactionSuccess);
        }

        [Fact]
        public void ARecordIsDeletedByItsRelationCode()
        {
            string relation = Guid.NewGuid().ToString(), no = "R" + Unique();
            // Changes the record to type 1 with plain SQL after the insert, so the relation-code
            // lookup and the delete by relation code are shown working on a record that is not
            // type 0.
            Scalar("update ralsarel_tbl_efatura_entegration set fatura_turu = 1 where id = @p0", Insert(relation, no));
            Assert.Equal(1, Run<EInvoiceEntegrationGetInvoiceResponse, EInvoiceEntegrationGetInvoiceWithRelationCodeTransaction>(new EInvoiceEntegrationGetInvoiceRequest { RelationCode = relation }).TblEfaturaEntegration.fatura_turu);
            Assert.True(Run<ObjectDeleteResponse, EInvoiceEntegrationDeleteTransaction>(new EInvoiceEntegrationDeleteRequest { RelationCode = relation }).IsTransactionSuccess);
            // After the delete, the relation-code lookup is expected to report failure rather than
            // return an empty record.
            Assert.False(Run<EInvoiceEntegrationGetInvoiceResponse, EInvoiceEntegrationGetInvoiceWithRelationCodeTransaction>(new EInvoiceEntegrationGetInvoiceRequest { RelationCode = relation }).IsTransactionSuccess);
            Assert.Null(Get(no));
        }
    }
}
