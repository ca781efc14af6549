using System.Windows.Forms;

namespace RALSAREL.Presentation.Controls.BaseControls
{
   /// <summary>
   /// Base user control for application
   /// </summary>
   public partial class RalsarelUserControl : RalsarelBaseUserControl
   {
      #region [Overrides]

      /// <summary>
      /// Constructor
      /// </summary>
      public RalsarelUserControl()
      {
         // OnKeyUp comes from a base class and is not shown here.
         KeyUp += OnKeyUp;
      }
      #endregion
   }
}
