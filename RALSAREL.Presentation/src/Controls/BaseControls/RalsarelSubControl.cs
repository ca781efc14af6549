/*
 * Turns off the inherited load-time default setting, so this control's SetDefaultValues runs only
 * through the enclosing control's tree walk. It then paints a white background once loading is
 * done.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RALSAREL.Presentation.Controls.BaseControls
{
    /// <summary>
    /// Base user control for application
    /// </summary>
    public class RalsarelSubControl : RalsarelBaseUserControl
    {
        #region [Overrides]

        protected override void OnLoad(EventArgs e)
        {
            RunDefaultValuesSetter = false;

            base.OnLoad(e);

            BackColor = Color.White;
        }

        #endregion
    }
}
