/*
 * Reports rx data updates only when they fail: Success is blocked here and None by the base check.
 */
namespace RALSAREL.Entegration.Track.Models.Events
{
    public class RxDataUpdateInfoEvent : UpdateInfoEvent
    {
        protected override bool CanSend()
        {
            return !Status.Equals(UpdateStatus.Success) && base.CanSend();
        }

        public override string Name { get; } = "INFO_VERSION_RX_DATA";
    }
}
