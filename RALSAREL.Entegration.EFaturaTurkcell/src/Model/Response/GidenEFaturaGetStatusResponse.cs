using RALSAREL.Common.Objects.BusinessMessages.BaseClasses;

namespace RALSAREL.Entegration.EFaturaTurkcell.Model.Response
{
    /// <summary>
    /// GidenEFaturaGetStatusResponse isimli  Response class'ımız.
    /// </summary>
    public class GidenEFaturaGetStatusResponse : TurkcellBaseResponse
    {
        /// <summary>
        /// GidenEFaturaGetStatusResponse - Id isimli nesnemizin public get set özelliği...
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// GidenEFaturaGetStatusResponse - InvoiceNumber isimli nesnemizin public get set özelliği...
        /// </summary>
        public string InvoiceNumber { get; set; }

        /// <summary>
        /// GidenEFaturaGetStatusResponse - Status isimli nesnemizin public get set özelliği...
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// GidenEFaturaGetStatusResponse - Message isimli nesnemizin public get set özelliği...
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// GidenEFaturaGetStatusResponse - EnvelopeId isimli nesnemizin public get set özelliği...
        /// </summary>
        public string EnvelopeId { get; set; }

        /// <summary>
        /// GidenEFaturaGetStatusResponse - EnvelopeStatus isimli nesnemizin public get set özelliği...
        /// </summary>
        public int EnvelopeStatus { get; set; }

        /// <summary>
        /// GidenEFaturaGetStatusResponse - EnvelopeMessage isimli nesnemizin public get set özelliği...
        /// </summary>
        public string EnvelopeMessage { get; set; }

    }
}
