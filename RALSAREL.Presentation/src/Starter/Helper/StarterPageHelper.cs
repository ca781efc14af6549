/*
 * Opens a user control inside a new RalsarelForm titled with the control's Caption, as a modal
 * dialog or a modeless window. The form is created on the owner form's UI thread.
 */
using RALSAREL.Presentation.Controls.BaseControls;
using System.Windows.Forms;

namespace RALSAREL.Presentation.Starter.Helper
{
    public class StarterPageHelper
    {
        /// <summary>
        /// With no form given, the owner is the open form named "RalsarelMainWindow", which must exist
        /// or the next line throws. MinimizeBox follows minimize.
        /// </summary>
        public static void ShowPopup(BaseRalsarelUserControl userControl, bool asDialog = false, Form form = null, bool minimize = false)
        {
            if (form == null)
            {
                // The as MainForm cast also gives null when the form with that name is of another
                // type.
                form = Application.OpenForms["RalsarelMainWindow"] as MainForm;
            }

            // From a background thread, BeginInvoke queues the work and returns at once, so the
            // caller never waits, even when asDialog asks for a modal dialog.
            if (form.InvokeRequired)
            {
                form?.BeginInvoke(new System.Action(() =>
                {
                    var pageForm = new Controls.BaseControls.RalsarelForm(userControl)
                    {
                        Text = userControl.Caption,
                        ControlBox =userControl.UserControlBox,
                        Owner = form,
                        MinimizeBox = minimize
                    };

                    if (asDialog)
                        pageForm.ShowDialog();
                    else pageForm.Show();
                }), null);
            }
            else
            {
                // On the UI thread, creation runs inline and ShowDialog blocks until the form
                // closes. Both branches build the same form, so they must be changed together.
                var pageForm = new Controls.BaseControls.RalsarelForm(userControl)
                {
                    Text = userControl.Caption,
                    ControlBox = userControl.UserControlBox,
                    Owner = form,
                    MinimizeBox = minimize
                };



                if (asDialog)
                    pageForm.ShowDialog();
                else pageForm.Show();
            }
        }
    }
}
