namespace RALSAREL.Entegration.EFaturaTurkcell.Model.Response
{
    /// <summary>
    /// Paging part shared by the incoming, outgoing and archive list answers; each subclass adds
    /// its own items list.
    /// </summary>
    public class GetEFaturaListMain : TurkcellBaseResponse
    {
        public bool hasNextPage { get; set; }
    }
}
