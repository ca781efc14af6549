namespace RALSAREL.Utilities.MobileService.Objects
{
    /// <summary>
    /// What every answer to the hub carries: whether it holds data, none, or failed.
    /// </summary>
    public class ServiceResponse
    {
        public ResponseType ResponseStatus { get; set; }
    }
}
