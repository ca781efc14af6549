using RALSAREL.Common.Objects.Commercial.Bill.Requests;

namespace RALSAREL.Common.Objects.Commercial.Bill.Entegration
{
    /// <summary>
    /// Each integration derives from this and supplies its own warehouse lookup through
    /// ExecuteTransaction.
    /// </summary>
    public abstract class BaseWarehousesGetter
    {
        /// <summary>
        /// Entegrasyon da kayıtlı Depoların alındığı metod.
        /// </summary>
        /// <param name="RequestObject"></param>
        /// <returns></returns>
        public abstract WarehousesResponse ExecuteTransaction(WarehousesRequest RequestObject);
    }
}
