/*
 * Update event for schema version changes, reported as INFO_VERSION_SCHEMA.
 */
namespace RALSAREL.Entegration.Track.Models.Events
{
    public class SchemaUpdateInfoEvent : UpdateInfoEvent
    {
        public override string Name { get; } = "INFO_VERSION_SCHEMA";
    }
}
