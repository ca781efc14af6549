/*
 * Size choices in which None is 0, so an unset field reads as None.
 */
namespace RALSAREL.Presentation.Controls.BaseControls
{
   public enum UserControlSize
   {
       None,
       Tiny,
       Small,
       Medium,
       Large,
       ExtraLarge
   }
}
