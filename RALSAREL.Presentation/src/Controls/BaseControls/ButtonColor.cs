/*
 * Eight button colors; Blue comes first, so it is 0 and the default value.
 */
namespace RALSAREL.Presentation.Controls.BaseControls
{
    public enum ButtonColor
    {
        Blue,
        Red,
        Gray,
        Green,
        Orange,
        Yellow,
        Purple,
        White
    }
}
