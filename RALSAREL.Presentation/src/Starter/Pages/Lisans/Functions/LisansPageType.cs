/*
 * License page steps numbered 1 to 6; the default value 0 matches no member.
 */
namespace RALSAREL.Presentation.Starter.Pages.Lisans.Functions
{
    public enum LisansPageType
    {
        FirstInfo = 1,
        SerialPage = 2,
        LoginSelection = 3,
        UserLogin = 4,
        LastLicence = 5,
        RegisterFinish = 6
    }
}
