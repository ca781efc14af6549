/*
 * Event message shape: the event name goes under "event" and the whole BaseEvent object under
 * "properties", as MessageBuilder fills it.
 */
using RALSAREL.Common.Objects.Attributes;
using RALSAREL.Entegration.Track.Models.Base;

namespace RALSAREL.Entegration.Track.MixpanelEntegration.Model
{
    public class MpEventBody
    {
        [EJsonProperty("event")]
        public string EventType { get; set; }

        [EJsonProperty("properties")]
        public BaseEvent Properties { get; set; }

    }
}
