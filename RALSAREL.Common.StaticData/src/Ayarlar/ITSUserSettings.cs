/*
 * Declares a settings class with no members beyond an empty constructor.
 */
namespace RALSAREL.Common.StaticData.Ayarlar
{
    public class ITSUserSettings
    {
        public ITSUserSettings()
        {
            
        }
    }
}
