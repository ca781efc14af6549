using System.Collections.Generic;

namespace RALSAREL.Entegration.EFaturaTurkcell.Model.Request
{
    //https://tkefatura.turkcell.com.tr/eInvoice/swagger/index.html#operations-PostUBL_toGIB-s_eArchive_delete
    /// <summary>
    /// TurkcellEArsivSilRequest isimli  Request class'ımız.
    /// </summary>
    public class TurkcellEArsivSilRequest : TurkcellBaseRequest
    {
        /// <summary>
        /// TurkcellEArsivSilRequest - Ids isimli nesnemizin public get set özelliği...
        /// </summary>
        public List<string> Ids { get; set; }

        /// <summary>
        /// TurkcellEArsivSilRequest - Reason isimli nesnemizin public get set özelliği...
        /// </summary>
        public string Reason { get; set; }
    }
}
