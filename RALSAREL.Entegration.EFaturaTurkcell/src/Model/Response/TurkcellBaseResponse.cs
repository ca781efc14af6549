using System.Collections.Generic;
using RALSAREL.Common.Objects.BusinessMessages.BaseClasses;

namespace RALSAREL.Entegration.EFaturaTurkcell.Model.Response
{
    /// <summary>
    /// TurkcellBaseResponse isimli  Response class'ımız.
    /// </summary>
    public class TurkcellBaseResponse : EmptyResponse
    {
        /// <summary>
        /// TurkcellBaseResponse - id isimli nesnemizin public get set özelliği...
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// TurkcellBaseResponse - invoiceNumber isimli nesnemizin public get set özelliği...
        /// </summary>
        public string invoiceNumber { get; set; }

        /// <summary>
        /// TurkcellBaseResponse - uyarı isimli nesnemizin public get set özelliği...
        /// </summary>
        public List<string> uyarı { get; set; }
    }
}
