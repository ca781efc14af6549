/*
 * Five text box sizes, from ExtraSmall, which is 0 and the default, up to ExtraLarge.
 */
namespace RALSAREL.Presentation.Controls.BaseControls
{
   public enum RalsarelTextBoxSize
   {
       ExtraSmall,
       Small,
       Medium,
       Large,
       ExtraLarge
   }
}
