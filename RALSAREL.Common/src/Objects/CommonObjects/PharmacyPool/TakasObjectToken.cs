/*
 * Holds an access token, its type and an expires_in integer, with field names that mirror an OAuth
 * 2.0 token response.
 */
namespace RALSAREL.Common.Objects.CommonObjects.PharmacyPool
{
    /// <summary>
    /// HYS-2855 - HYS-2871
    /// </summary>
    public class TakasObjectToken
    {
        public string access_token { get; set; }
        public string token_type { get; set; }
        public int expires_in { get; set; }
    }
}
