namespace RALSAREL.Common.Objects.Commercial.Bill.Requests
{
    /// <summary>
    /// Login for listing warehouses. The code member is named PharmaCode here, while the bill
    /// requests use PharmCode.
    /// </summary>
    public class WarehousesRequest : BaseBillRequest
    {
        /// <summary>
        /// Girişi yapan eczaneye ait, depo üzerinde kayıtlı Kodu
        /// </summary>
        public string PharmaCode { get; set; }

        /// <summary>
        /// Depoya girmek için Kullanıcı Adı
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// Depoya girmek için Şifre
        /// </summary>
        public string Password { get; set; }
    }
}
