namespace DevExpress.UserSkins
{
    /// <summary>
    /// The product's own skin, registered by Program under the name "RalsarelSkin". Its assembly
    /// is what SkinManager.RegisterAssembly receives.
    /// </summary>
    public class RalsarelSkin
    {
        public const string SkinName = "RalsarelSkin";

        public static void Register()
        {
            DevExpress.Skins.SkinManager.Default.RegisterAssembly(typeof(RalsarelSkin).Assembly);
        }
    }
}
