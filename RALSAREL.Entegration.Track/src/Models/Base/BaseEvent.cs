using RALSAREL.Common.Objects.Attributes;

namespace RALSAREL.Entegration.Track.Models.Base
{
    /// <summary>
    /// An event the tracker sends. Every serialized member becomes a property of the event; token,
    /// distinct_id and time are filled by the tracker just before sending.
    /// </summary>
    public abstract class BaseEvent
    {
        [EJsonIgnore]
        public abstract string Name { get; }

        /// <summary>
        /// How many times an event of this name may be sent in one run; -1 means no limit.
        /// </summary>
        [EJsonIgnore]
        public virtual int SendLimit { get; } = -1;

        [EJsonProperty("token")]
        public string Token { get; set; }

        [EJsonProperty("distinct_id")]
        public string DistinctId { get; set; }

        /// <summary>
        /// Seconds since 1970-01-01 UTC.
        /// </summary>
        [EJsonProperty("time")]
        public long Time { get; set; }

        /// <summary>
        /// Gathers the event's data; the tracker calls it when the event is about to be sent.
        /// </summary>
        public virtual void Initialize()
        {
        }

        public virtual void BeforeSend()
        {
        }

        protected virtual bool CanSend()
        {
            return true;
        }

        public bool IsSendable()
        {
            return CanSend();
        }
    }
}
