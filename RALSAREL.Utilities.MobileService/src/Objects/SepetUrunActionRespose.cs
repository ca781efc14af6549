namespace RALSAREL.Utilities.MobileService.Objects
{
    public class SepetUrunActionRespose : ServiceResponse
    {
        public SepetActionResult SepetActionResult { get; set; }
    }

    /// <summary>
    /// Whether the basket change was carried out.
    /// </summary>
    public class SepetActionResult
    {
        public bool Result { get; set; }
    }
}
