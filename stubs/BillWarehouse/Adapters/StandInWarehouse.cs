// Stands in for the ~80 warehouse adapter modules (RALSAREL.Entegration.Bill.EDAK.Entegration,
// ...DILEK..., ALLIANCE, ...) that ModuleSelector names: each wraps one supplier's own web service,
// and none of those modules or services can be had. This single adapter asks the local stand-in
// warehouse service (stubs/BillWarehouse/Server) instead; AdapterNames.cs declares every name the
// selector uses on top of it. The service address is appSettings "BillWarehouseUrl".
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.Commercial.Bill.Entegration;
using RALSAREL.Common.Objects.Commercial.Bill.Requests;

namespace RALSAREL.Entegration.Bill.BaseEntegration.StandIn
{
    /// <summary>
    /// BillItem is a [DataContract] with one [DataMember]; the service sends every member.
    /// </summary>
    internal class AllMembersResolver : Newtonsoft.Json.Serialization.DefaultContractResolver
    {
        protected override IList<Newtonsoft.Json.Serialization.JsonProperty> CreateProperties(Type type, MemberSerialization memberSerialization)
        {
            return base.CreateProperties(type, MemberSerialization.OptOut);
        }
    }

    public static class StandInWarehouseService
    {
        public static string BaseUrl { get; set; } = ConfigurationManager.AppSettings["BillWarehouseUrl"] ?? "http://127.0.0.1:18941/";

        /// <summary>
        /// Every bill the service holds for the supplier, as the supplier's adapter would map them.
        /// </summary>
        public static List<BillItem> GetBills(string company, string pharmCode)
        {
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                var json = client.DownloadString(BaseUrl.TrimEnd('/') + "/bills?company=" + Uri.EscapeDataString(company) + "&pharm=" + Uri.EscapeDataString(pharmCode ?? ""));
                return JsonConvert.DeserializeObject<List<BillItem>>(json, new JsonSerializerSettings { ContractResolver = new AllMembersResolver() }) ?? new List<BillItem>();
            }
        }

        public static Dictionary<string, string> GetWarehouses(string company)
        {
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                var json = client.DownloadString(BaseUrl.TrimEnd('/') + "/warehouses?company=" + Uri.EscapeDataString(company));
                return JsonConvert.DeserializeObject<Dictionary<string, string>>(json) ?? new Dictionary<string, string>();
            }
        }
    }

    /// <summary>
    /// The supplier's bills dated within the filter's days.
    /// </summary>
    public class StandInBillListGetter : BaseBillListGetter
    {
        public override BillListResponse ExecuteTransaction(BillListRequest RequestObject)
        {
            var response = new BillListResponse { SourceCompany = RequestObject.SourceCompany };
            try
            {
                var bills = StandInWarehouseService.GetBills(RequestObject.SourceCompany.ToString(), RequestObject.PharmCode);
                var filter = RequestObject.Filter;
                response.Bills = bills.Where(b => filter == null || (b.FaturaBasligi.fatura_tarih.Date >= filter.StartDate.Date && b.FaturaBasligi.fatura_tarih.Date <= filter.EndDate.Date)).ToArray();
            }
            catch (Exception ex)
            {
                response.HasServiceError = true;
                response.ServiceErrorText = ex.Message;
            }
            return response;
        }
    }

    /// <summary>
    /// The selected bills as the service holds them, with their lines.
    /// </summary>
    public class StandInBillDetailGetter : BaseBillDetailGetter
    {
        public override BillDetailResponse ExecuteTransaction(BillDetailRequest RequestObject)
        {
            var response = new BillDetailResponse { SourceCompany = RequestObject.SourceCompany, SelectedBillList = new List<BillItem>() };
            try
            {
                var bills = StandInWarehouseService.GetBills(RequestObject.SourceCompany.ToString(), RequestObject.PharmCode);
                foreach (var selected in RequestObject.SelectedBills ?? new List<BillItem>())
                {
                    var bill = bills.FirstOrDefault(b => b.FaturaBasligi.fatura_no == selected.FaturaBasligi.fatura_no);
                    if (bill != null) response.SelectedBillList.Add(bill);
                }
            }
            catch (Exception ex)
            {
                response.HasServiceErrorMessage = true;
                response.ServiceErrorMessage = ex.Message;
            }
            return response;
        }
    }

    public class StandInWarehousesGetter : BaseWarehousesGetter
    {
        public override WarehousesResponse ExecuteTransaction(WarehousesRequest RequestObject)
        {
            return new WarehousesResponse { Warehouses = StandInWarehouseService.GetWarehouses(RequestObject.SourceCompany.ToString()) };
        }
    }
}
