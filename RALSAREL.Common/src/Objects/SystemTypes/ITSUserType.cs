/*
 * Eczane, ECZANE and User are further names for eczane (2), so they compare equal to it.
 */
namespace RALSAREL.Common.Objects.SystemTypes
{
    public enum ITSUserType
    {
        uretici=0,
        depo=1,
        eczane=2,
        hastane=3,
        gok=4,
        eldensatis=5,
        Eczane=eczane,
        ECZANE=eczane,
        User=eczane,
        Sender=6,
        TEST=7
    }
}
