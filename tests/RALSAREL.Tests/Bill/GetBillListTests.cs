/*
 * Writes a JSON file with three bills for one supplier and starts the bill warehouse server on a
 * free port to serve it. It then points the warehouse service's base URL at that server and runs
 * GetBillList with a one-month date filter. The test checks that only the bills dated inside that
 * month come back, in the order shown.
 */
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Entegration.Bill.BaseEntegration.StandIn;
using RALSAREL.Entegration.Bill.Entegration;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace RALSAREL.Tests.Bill
{
    public class GetBillListTests
    {
        [Fact]
        public void TheSuppliersBillsOfTheFilteredDaysAreReturned()
        {
            int port = TestSupport.FreePort();
            string data = Path.GetTempFileName();
            // The first two bills fall inside the month the filter asks for; the one numbered OLD
            // lies more than a year earlier and must not be returned.
            File.WriteAllText(data, "{\"bills\":{\"DILEK\":[" +
                "{\"FaturaBasligi\":{\"fatura_no\":\"A1\",\"fatura_tarih\":\"2024-03-05T00:00:00\"}}," +
                "{\"FaturaBasligi\":{\"fatura_no\":\"A2\",\"fatura_tarih\":\"2024-03-20T00:00:00\"}}," +
                "{\"FaturaBasligi\":{\"fatura_no\":\"OLD\",\"fatura_tarih\":\"2023-01-01T00:00:00\"}}]}}");
            TestSupport.StartServer(BillWarehouseServer.Program.Main, port, port.ToString(), data);
            StandInWarehouseService.BaseUrl = "http://127.0.0.1:" + port + "/";

            var response = GetBillList.ExecuteTransaction(new BillListRequest
            {
                SourceCompany = PharmacyWareHouses.DILEK,
                Filter = new BillListRequestFilters { StartDate = new DateTime(2024, 3, 1), EndDate = new DateTime(2024, 3, 31) }
            });

            Assert.False(response.HasServiceError, response.ServiceErrorText);
            Assert.Equal(new[] { "A1", "A2" }, response.Bills.Select(b => b.FaturaBasligi.fatura_no).ToArray());
        }
    }
}
