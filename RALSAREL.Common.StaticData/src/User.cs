using RALSAREL.Common.Objects;
using RALSAREL.Common.StaticData.Session;

namespace RALSAREL.Common.StaticData
{
    /// <summary>
    /// Read-only view of the current session user; values come from RalsarelSession on every read.
    /// </summary>
    public static class User
    {
        public static string UserName
        {
            get { return RalsarelSession.UserName; }
        }

        public static string UserPassword
        {
            get { return RalsarelSession.UserPassword; }
        }

        public static RALSARELUserTypes UserType
        {
            get { return RalsarelSession.UserType; }
        }

        public static int UserId
        {
            get { return RalsarelSession.UserId; }
        }

        public static KurulumInfo KurulumInfo { get; set; }
    }
}
