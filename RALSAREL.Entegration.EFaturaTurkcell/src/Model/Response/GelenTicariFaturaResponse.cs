namespace RALSAREL.Entegration.EFaturaTurkcell.Model.Response
{
    /// <summary>
    /// Answer to an accept/reject response sent for an incoming commercial invoice.
    /// </summary>
    public class GelenTicariFaturaResponse : TurkcellBaseResponse
    {
        public int Status { get; set; }
        public int ResponseStatus { get; set; }
        public string Reason { get; set; }
    }
}
