/*
 * Two combo box kinds; NaN is 0, the value an unset field holds.
 */
namespace RALSAREL.Presentation.Controls.Components
{
    public enum RalsarelComboBoxType
    {
        NaN,
        Kullanici
    }
}
