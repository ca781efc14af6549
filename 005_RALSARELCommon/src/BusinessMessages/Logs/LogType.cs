namespace RALSAREL.Common.BusinessMessages.Logs
{
    public enum LogType
    {
        /// <summary>
        /// Numeric values are explicit, so reordering members does not change stored values.
        /// </summary>
        Login = 0,
        Logout = 1,
        UserChange = 2,
    }
}
