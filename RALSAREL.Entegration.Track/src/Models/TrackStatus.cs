/*
 * Tracking states with explicit values. default(TrackStatus) is Unregistered, which is 0.
 */
namespace RALSAREL.Entegration.Track.Models
{
    public enum TrackStatus
    {
        Active = 1,
        Passive = -1,
        Unregistered = 0
    }
}
