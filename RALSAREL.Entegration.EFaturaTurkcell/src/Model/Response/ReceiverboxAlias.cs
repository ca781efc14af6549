namespace RALSAREL.Entegration.EFaturaTurkcell.Model.Response
{
    /// <summary>
    /// One receiving mailbox (urn:mail:...) of a GIB user.
    /// </summary>
    public class ReceiverboxAlias
    {
        public string Alias { get; set; }
    }
}
