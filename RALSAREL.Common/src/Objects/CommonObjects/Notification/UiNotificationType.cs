/*
 * Four values from 0. An unassigned field reads as Success.
 */
namespace RALSAREL.Common.Objects.CommonObjects.Notification
{
    public enum UiNotificationType
    {
        Success = 0,
        Error = 1,
        Warning = 2,
        Info = 3
    }
}
