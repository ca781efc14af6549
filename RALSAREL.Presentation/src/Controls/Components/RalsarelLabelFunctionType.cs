/*
 * Four label modes; Text is 0, the default value.
 */
namespace RALSAREL.Presentation.Controls.Components
{
    public enum RalsarelLabelFunctionType
    {
        Text,
        TextTooltip,
        TextHelp,
        TextTooltipHelp
    }
}
