/*
 * Update event for data version changes, reported as INFO_VERSION_DATA.
 */
namespace RALSAREL.Entegration.Track.Models.Events
{
    public class DataUpdateInfoEvent : UpdateInfoEvent
    {
        public override string Name { get; } = "INFO_VERSION_DATA";
    }
}
