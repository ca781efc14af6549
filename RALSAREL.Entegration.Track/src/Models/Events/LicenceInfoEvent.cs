/*
 * Defines the INFO_LICENCE event, carrying an error flag, a user count and a runtime version. It
 * keeps the base SendLimit of -1, so it is never capped.
 */
using RALSAREL.Entegration.Track.Models.Base;

namespace RALSAREL.Entegration.Track.Models.Events
{
    /// <summary>
    /// Sent when the licence of this installation has been registered.
    /// </summary>
    public class LicenceInfoEvent : BaseEvent
    {
        /// <summary>
        /// Without a parameterless constructor, it cannot come from Tracker.GetEvent and is sent
        /// through SendEvent.
        /// </summary>
        public LicenceInfoEvent(bool hasError, int userCount, string runtimeVersion)
        {
            HasError = hasError;
            UserCount = userCount;
            RuntimeVersion = runtimeVersion;
        }

        public override string Name { get; } = "INFO_LICENCE";
        public bool HasError { get; set; }
        public int UserCount { get; set; }
        public string RuntimeVersion { get; set; }
    }
}
