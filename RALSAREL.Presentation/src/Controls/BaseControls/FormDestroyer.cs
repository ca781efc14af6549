/*
 * Releases the direct children of a form or control, choosing a step by control type. A nested
 * RalsarelForm releases its own children through DisposePage, which reaches this class again. A
 * grid has its data cleared before disposal. Any other control is simply disposed, and disposing a
 * control also disposes its children.
 */
using System.Linq;
using System.Windows.Forms;

namespace RALSAREL.Presentation.Controls.BaseControls
{
   internal static class FormDestroyer
   {
      internal static void DestroyForm(Control ralsarelControl)
      {
         // The children are copied to a list first, because disposing a child removes it from the
         // parent's Controls collection. Enumerating that collection directly while it shrinks
         // would throw.
         foreach(Control control in ralsarelControl.Controls.Cast<Control>().ToList())
         {
            // Inside group controls only nested RalsarelForm instances are released; all other children
            // of the group are skipped.
            if(control is DevExpress.XtraEditors.GroupControl)
            {
               foreach(var gControl in control.Controls)
               {
                  if(gControl is RalsarelForm)
                     (gControl as RalsarelForm).DisposePage();
               }

               continue;
            }
            
            if(control is RalsarelForm)
            {
               (control as RalsarelForm).DisposePage();
            }
            else if(control is Components.RalsarelGridControl)
            {
               (control as Components.RalsarelGridControl).ClearData();
               (control as Components.RalsarelGridControl).Dispose();
            }
            else
            {
               Control.CheckForIllegalCrossThreadCalls = false;
               control.Dispose();
            }
         }
      }
   }
}
