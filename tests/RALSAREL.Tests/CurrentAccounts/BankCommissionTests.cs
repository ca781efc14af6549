/*
 * Creates a bank, adds a nine-month commission rate for it, and reads that rate back by its own
 * id, checking every field.
 */
using RALSAREL.Business.Transactions.Commercial.Current.Bank;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using Xunit;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.CurrentAccounts
{
    /// <summary>A bank's commission rate read by its own id.</summary>
    public class BankCommissionTests
    {
        public BankCommissionTests()
        {
            // Connects to the database before the test runs.
            TestSupport.ConnectDatabase();
        }

        [Fact]
        public void ACommissionRateIsReadByItsId()
        {
            var bank = Run<ObjectInsertResponse, BankCurrentInsertTransaction>(new ObjectInsertRequest { InsertItem = new ralsarel_tbl_cari_banka { bankaadi = "Oran Bankası " + UniqueNumber() } });
            // The bank's id is read from the InsertedItem that the insert response returns.
            int bankaId = ((ralsarel_tbl_cari_banka)bank.InsertedItem).id;
            var rate = new ralsarel_tbl_cari_banka_komisyon { banka_id = bankaId, ay = 9, komisyon = 3.25m };
            Assert.True(Run<ObjectInsertResponse, BankKomisyonInsertTransaction>(new ObjectInsertRequest { InsertItem = rate }).IsTransactionSuccess);

            // rate.id is usable here because the insert wrote it back into the same object.
            var read = Run<ObjectSelectByIdResponse, BankKomisyonSelectByIdTransaction>(new ObjectSelectByIdRequest { id = rate.id });
            Assert.True(read.IsTransactionSuccess);
            var item = (ralsarel_tbl_cari_banka_komisyon)read.SelectedByIdItem;
            // Compares all four fields as one array, so a mismatch shows every value at once.
            Assert.Equal(new object[] { rate.id, bankaId, 9, 3.25m }, new object[] { item.id, item.banka_id, item.ay, item.komisyon });
        }
    }
}
