/*
 * Base for version update events. The stopwatch started in the constructor times the update until
 * BeforeSend, and Status is derived from Error and ToVersion.
 */
using System;
using System.Diagnostics;
using RALSAREL.Common.Objects.Attributes;
using RALSAREL.Entegration.Track.Models.Base;

namespace RALSAREL.Entegration.Track.Models.Events
{
    public abstract class UpdateInfoEvent : BaseEvent
    {
        public abstract override string Name { get; }
        public override int SendLimit { get; } = -1;

        public string FromVersion { get; set; }
        public string ToVersion { get; set; }
        public TimeSpan UpdateTime { get; set; }

        [EJsonIgnore]
        public UpdateStatus Status
        {
            // Error wins over ToVersion. Error "x" gives Fail even with ToVersion "5"; a blank
            // Error with ToVersion "5" gives Success; both blank gives None.
            get
            {
                if (!string.IsNullOrWhiteSpace(Error)) return UpdateStatus.Fail;
                return string.IsNullOrWhiteSpace(ToVersion) ? UpdateStatus.None : UpdateStatus.Success;
            }
        }

        /// <summary>
        /// The enum itself is ignored in JSON; its name goes out under "Status", for example
        /// "Fail".
        /// </summary>
        [EJsonProperty("Status")]
        public string StatusString => Status.ToString();

        public string Error { get; set; }

        private readonly Stopwatch _stopwatch = new Stopwatch();

        protected UpdateInfoEvent()
        {
            _stopwatch.Start();
        }

        /// <summary>
        /// An update that never set ToVersion or Error is not sent.
        /// </summary>
        protected override bool CanSend()
        {
            return !Status.Equals(UpdateStatus.None);
        }

        public override void BeforeSend()
        {
            UpdateTime = _stopwatch.Elapsed;
            _stopwatch.Stop();
        }
    }
    public enum UpdateStatus
    {
        None,
        Success,
        Fail
    }
}
