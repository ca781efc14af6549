namespace RALSAREL.Entegration.EFaturaTurkcell.Model.Request
{

    /// <summary>
    /// EFaturaDeleteRequest isimli  Request class'ımız.
    /// </summary>
    public class EFaturaDeleteRequest : TurkcellBaseRequest
    {
        /// <summary>
        /// EFaturaDeleteRequest - selected isimli nesnemizin public get set özelliği...
        /// </summary>
        public System.Collections.Generic.List<string> selected { get; set; }
    }
}
