using RALSAREL.Data.DependencyController;

namespace RALSAREL.Entegration.Track
{
    /// <summary>
    /// Reads values for the tracker from the pharmacy database.
    /// </summary>
    public static class DbTracker
    {
        public const string DbTimeZoneQuery = "SELECT current_setting('TIMEZONE')";

        /// <summary>
        /// The first column of the first row as text, or an empty string when the query returns
        /// no row.
        /// </summary>
        public static string GetSingleResultWithQuery(string query)
        {
            var result = Build.GetCommandExecuter().ExecuteReaderCommand(query);
            return result.HasValue ? result.FirstTable.Rows[0][0]?.ToString() : string.Empty;
        }
    }
}
