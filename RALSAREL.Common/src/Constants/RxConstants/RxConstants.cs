/*
 * Holds fixed credential and key constants and a version string, plus USERNAME and PASSWORD
 * properties that are static and so shared process-wide.
 */
namespace RALSAREL.Common.Constants.RxConstants
{
    public static class RxConstants
    {
        public const string CREDIENTAL_USERNAME = "<CREDENTIAL_USERNAME>";
        public const string CREDIENTAL_PASSWORD = "<CREDENTIAL_PASSWORD>";
        public const string KEY_PARAM = "<KEY_PARAM>";
        public const string VERSION = "14.0.0.0";

        public static string USERNAME { get; set; }
        public static string PASSWORD { get; set; }
    }
}
