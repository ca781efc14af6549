namespace RALSAREL.Entegration.EFaturaTurkcell.Model.Request
{
    /// <summary>
    /// TurkcellGelenTicariFaturaRequest isimli  Request class'ımız.
    /// </summary>
    public class TurkcellGelenTicariFaturaRequest : TurkcellBaseRequest
    {
        /// <summary>
        /// TurkcellGelenTicariFaturaRequest - InvoiceId isimli nesnemizin public get set özelliği...
        /// </summary>
        public string InvoiceId { get; set; }

        /// <summary>
        /// TurkcellGelenTicariFaturaRequest - Status isimli nesnemizin public get set özelliği...
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// TurkcellGelenTicariFaturaRequest - Reason isimli nesnemizin public get set özelliği...
        /// </summary>
        public string Reason { get; set; }
    }
}
