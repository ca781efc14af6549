/*
 * Picks a warehouses getter through ModuleSelector and hands the request to it unchanged,
 * returning null for a null request or when no getter is selected.
 */
using RALSAREL.Common.Objects.Commercial.Bill.Entegration;
using RALSAREL.Common.Objects.Commercial.Bill.Requests;

namespace RALSAREL.Entegration.Bill.Entegration
{
    public class GetWarehouses
    {
        public static WarehousesResponse ExecuteTransaction(WarehousesRequest Request)
        {
            if (Request == null) return null;


            BaseWarehousesGetter Getter = ModuleSelector.GetWarehousesModule(Request);
            if (Getter == null) return null;


            return Getter.ExecuteTransaction(Request);
        }
    }
}
