/*
 * Two alignment values; Horizontal is 0 and therefore the default value.
 */
namespace RALSAREL.Presentation.Controls.BaseControls
{
    public enum RalsarelButtonAlignment
    {
        Horizontal,
        Vertical
    }
}
