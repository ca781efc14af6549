/*
 * Message key names and reply codes. MixpanelClient treats a response body equal to FailCode as a
 * failed request.
 */
namespace RALSAREL.Entegration.Track.MixpanelEntegration.Model.Constants
{
    public class KeyConstants
    {
        public const string Token = "$token";
        public const string DistinctId = "$distinct_id";
        public const string SuccessCode = "1";
        public const string FailCode = "0";
    }
}
