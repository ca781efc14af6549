/*
 * Static accessors that return fixed strings: two credential pairs, a key parameter and a version.
 * The client pair, the key and the version are literals in the methods, while GetUserName and
 * GetPassword read RxConstants, so changing those constants changes their results without touching
 * this class.
 */
using RALSAREL.Common.Constants.RxConstants;

namespace RALSAREL.Common.Objects.RXMini
{
    public static class RxMediaPharmaHelper
    {
        public static string GetClientCredentialsUserName()
        {
           
            return "<client-username>";
        }

        public static string GetClientCredentialsPassword()
        {
            return "<client-password>";
        }
        public static string GetUserName()
        {
            
            return RALSAREL.Common.Constants.RxConstants.RxConstants.USERNAME;
        }

        public static string GetPassword()
        {
           
            return RALSAREL.Common.Constants.RxConstants.RxConstants.PASSWORD;
        }
        public static string RxAnahtarParam()
        {
            return "<rx-key-param>";
        }

        public static string GetVersion()
        {
            return "14.0.0.0";
        }
    }
}
