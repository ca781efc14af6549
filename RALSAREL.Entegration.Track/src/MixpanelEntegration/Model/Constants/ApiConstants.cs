/*
 * Service token, secret and address parts used to build the Mixpanel request URLs and message
 * bodies.
 */
namespace RALSAREL.Entegration.Track.MixpanelEntegration.Model.Constants
{
    public class ApiConstants
    {
        public const string Token = "<MIXPANEL_PROJECT_TOKEN>";
        public const string ApiSecret = "<MIXPANEL_API_SECRET>";
        /// <summary>
        /// appSettings "MixpanelApiUrl" overrides the service address, e.g. with a local stand-in.
        /// </summary>
        public static string PostBaseUrl { get; set; } = System.Configuration.ConfigurationManager.AppSettings["MixpanelApiUrl"] ?? "https://api.mixpanel.com/";
        /// <summary>
        /// Ends at from_date=, so a caller appends the start date.
        /// </summary>
        public const string GetBaseUrl = "https://data.mixpanel.com/api/2.0/export?from_date=";
        /// <summary>
        /// The paths below are appended directly to PostBaseUrl, so a configured MixpanelApiUrl
        /// must end with '/' as the default does.
        /// </summary>
        public const string PostEventUrl = "track#live-event";
        public const string CreateUserUrl = "engage#profile-set";
        public const string SetUserPropertyOnceUrl = "engage#profile-set-once";
        public const string IncrementalPropUrl = "engage#profile-numerical-add";
        public const string DeleteUserUrl = "engage#profile-delete";
        public const string DeleteUserPropUrl = "engage#profile-unset";
    }
}
