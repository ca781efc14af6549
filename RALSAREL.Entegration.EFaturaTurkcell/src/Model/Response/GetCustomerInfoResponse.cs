namespace RALSAREL.Entegration.EFaturaTurkcell.Model.Response
{
    /// <summary>
    /// The account holder's details, read by EInvoiceTurkcellService.GetCustomerInfo.
    /// </summary>
    public class GetCustomerInfoResponse : TurkcellBaseResponse
    {
        /// <summary>
        /// All six fields are plain strings with no checks here; each stays null until something
        /// sets it.
        /// </summary>
        public string Name { get; set; }
        public string Surname { get; set; }
        public string EmailAddress { get; set; }
        public string RegisterNumber { get; set; }
        public string TaxOffice { get; set; }
        public string Senderbox { get; set; }
    }
}
