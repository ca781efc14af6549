/*
 * Three-state switch in which Default, 0, is kept apart from an explicit Yes or No.
 */
namespace RALSAREL.Presentation.Controls.BaseControls
{
    public enum ShowImage
    {
        Default,
        Yes,
        No
    }
}
