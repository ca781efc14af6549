namespace RALSAREL.Utilities.MobileService.Objects
{
    /// <summary>
    /// An item held in trust for a patient, as the hub lists it.
    /// </summary>
    public class Emanet
    {
    }
}
