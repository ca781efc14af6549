/*
 * Update event for runtime version changes, reported as INFO_VERSION_RUNTIME.
 */
namespace RALSAREL.Entegration.Track.Models.Events
{
    public class RuntimeUpdateInfoEvent : UpdateInfoEvent
    {
        public override string Name { get; } = "INFO_VERSION_RUNTIME";
    }
}
