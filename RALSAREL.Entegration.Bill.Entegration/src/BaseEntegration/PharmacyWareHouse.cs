using System;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Entegration.Bill.BaseEntegration.StandIn;

namespace RALSAREL.Entegration.Bill.BaseEntegration
{
    /// <summary>
    /// The registry of suppliers that ModuleSelector falls back to: it names the supplier kind of a
    /// stored warehouse code (by name, since the two enums number them differently) and builds the
    /// list adapter of a supplier that has no case of its own.
    /// </summary>
    public class PharmacyWareHouse
    {
        private readonly PharmacyWareHouses _wareHouse;

        private PharmacyWareHouse(PharmacyWareHouses wareHouse)
        {
            _wareHouse = wareHouse;
        }

        public static PharmacyWareHouse GetPharmacyWareHouse(PharmacyWareHouses wareHouse)
        {
            return new PharmacyWareHouse(wareHouse);
        }

        /// <summary>
        /// Throws ArgumentException for a code whose name no supplier kind has.
        /// </summary>
        public static PharmacyWareHouse GetPharmacyWareHouse(RALSARELWarehouseCodes code)
        {
            return new PharmacyWareHouse((PharmacyWareHouses)Enum.Parse(typeof(PharmacyWareHouses), code.ToString()));
        }

        public PharmacyWareHouses GetPharmacyWareHouseEnum()
        {
            return _wareHouse;
        }

        public BaseBillListGetter createBillListGetter()
        {
            return new StandInBillListGetter();
        }
    }
}
