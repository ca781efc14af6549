using RALSAREL.Common.Objects.BusinessMessages.BaseClasses;

namespace RALSAREL.Entegration.EFaturaTurkcell.Model.Response
{
    // https://tkefatura.turkcell.com.tr/eInvoice/swagger/index.html#operations-Invoice_User-s_ubl_users

    /// <summary>
    /// UserAliases isimli  Response class'ımız.
    /// </summary>
    public class UserAliases : TurkcellBaseResponse
    {
        /// <summary>
        /// UserAliases - Disabled isimli nesnemizin public get set özelliği...
        /// </summary>
        public bool Disabled { get; set; }

        /// <summary>
        /// UserAliases - Selected isimli nesnemizin public get set özelliği...
        /// </summary>
        public bool Selected { get; set; }

        /// <summary>
        /// UserAliases - Text isimli nesnemizin public get set özelliği...
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// UserAliases - Value isimli nesnemizin public get set özelliği...
        /// </summary>
        public string Value { get; set; }
    }
}
