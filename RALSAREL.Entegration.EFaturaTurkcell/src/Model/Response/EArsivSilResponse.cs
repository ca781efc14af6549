using RALSAREL.Common.Objects.BusinessMessages.BaseClasses;

namespace RALSAREL.Entegration.EFaturaTurkcell.Model.Response
{
    //https://tkefatura.turkcell.com.tr/eInvoice/swagger/index.html#operations-PostUBL_toGIB-s_eArchive_delete

    /// <summary>
    /// EArsivSilResponse isimli  Response class'ımız.
    /// </summary>
    public class EArsivSilResponse : TurkcellBaseResponse
    {
        /// <summary>
        /// EArsivSilResponse - eArsivSilResponse isimli nesnemizin public get set özelliği...
        /// </summary>
        public EArsivSilResponseError eArsivSilResponse { get; set; }

    }

    /// <summary>
    /// EArsivSilResponseError isimli  Response class'ımız.
    /// </summary>
    public class EArsivSilResponseError
    {
        /// <summary>
        /// EArsivSilResponseError - title isimli nesnemizin public get set özelliği...
        /// </summary>
        public string title { get; set; }
        /// <summary>
        /// EArsivSilResponseError - detail isimli nesnemizin public get set özelliği...
        /// </summary>
        public string detail { get; set; }
    }
}
