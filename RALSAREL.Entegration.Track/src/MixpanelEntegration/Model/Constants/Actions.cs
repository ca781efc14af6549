/*
 * Special operation keys that MessageBuilder places beside $token and $distinct_id in a profile
 * message. Mixpanel uses Set, SetOnce, Add, Unset and Delete.
 */
namespace RALSAREL.Entegration.Track.MixpanelEntegration.Model.Constants
{
    public class Actions
    {
        public const string Set = "$set";

        public const string SetOnce = "$set_once";

        public const string Add = "$add";

        public const string Append = "$append";

        public const string Union = "$union";

        public const string Unset = "$unset";

        public const string Remove = "$remove";

        public const string Delete = "$delete";

        public const string Transactions = "$transactions";
    }
}
