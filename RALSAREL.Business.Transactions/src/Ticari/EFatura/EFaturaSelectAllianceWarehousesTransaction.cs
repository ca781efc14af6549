/*
 * Lists the warehouses reachable through a stored warehouse account. It loads the warehouse record
 * for request.DepoID, copies its pharmacy code, user name and password into a WarehousesRequest
 * aimed at PharmacyWareHouses.ALLIANCE, and returns what GetWarehouses reports. When the record
 * lookup reports failure, the response comes back untouched: no warehouses, and
 * IsTransactionSuccess at its initial value.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.EFatura;
using RALSAREL.Common.Objects.Commercial.Bill.Requests;
using RALSAREL.Entegration.Bill.Entegration;
using RALSAREL.Common.Objects;
using RALSAREL.Common;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Business.Transactions.Commercial.Current.Warehouse;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Business.Transactions.Ticari.EFatura
{
    public class EFaturaSelectAllianceWarehousesTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            EFaturaSelectWarehousesRequest request = RequestMessage as EFaturaSelectWarehousesRequest;
            EFaturaSelectWarehousesResponse response = new EFaturaSelectWarehousesResponse();
            ObjectSelectByIdRequest objID = new ObjectSelectByIdRequest() { id = request.DepoID };
            ObjectSelectByIdResponse res = new WarehouseCurrentSelectByIdTransaction().ExecuteTransaction(objID) as ObjectSelectByIdResponse;
            if (res.IsTransactionSuccess)
            {
                ralsarel_tbl_cari_depo warehouse = res.SelectedByIdItem as ralsarel_tbl_cari_depo;

                WarehousesRequest subReq = new WarehousesRequest();
                subReq.PharmaCode = warehouse.eczanekodu;
                subReq.Username = warehouse.kullaniciadi;
                subReq.Password = warehouse.sifre;
                subReq.SourceCompany = PharmacyWareHouses.ALLIANCE;

                // There is no try/catch here, so an exception from GetWarehouses, or a null
                // warehouse record, reaches the caller instead of becoming a failed response.
                response.Warehouses = GetWarehouses.ExecuteTransaction(subReq).Warehouses;
                response.IsTransactionSuccess = true;
            }

            return response;

        }
    }
}
