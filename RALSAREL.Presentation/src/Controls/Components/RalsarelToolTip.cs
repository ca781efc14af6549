using DevExpress.Utils;

namespace RALSAREL.Presentation.Controls.Components
{
   public class RalsarelToolTip : SuperToolTip
   {
      private SuperToolTipSetupArgs args;

      public string HtmlToolTip
      {
         get
         {
            return args.Contents.Text;
         }
         set
         {
            // The text is kept in the private setup args, which are then applied to the tooltip.
            args.Contents.Text = value;
            Setup(args);
         }
      }

      public RalsarelToolTip(bool showTitle = false)
      {
         args = new SuperToolTipSetupArgs();

         // The title is set only when showTitle is true. The HTML color tag needs AllowHtmlText,
         // which is set below.
         if(showTitle)
            args.Title.Text = "<color=255,0,0>Rx RALSAREL</color>";

         AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
      }
   }
}
