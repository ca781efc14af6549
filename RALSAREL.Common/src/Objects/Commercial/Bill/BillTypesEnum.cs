/*
 * Four consecutive values from 0. Bill, value 0, is the default.
 */
namespace RALSAREL.Common.Objects.Commercial.Bill
{
    public enum BillTypesEnum
    {
        Bill = 0,
        BillWithShipment = 1,
        Shipment = 2,
        Undefined = 3,
    }
}
