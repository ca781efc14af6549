using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace RALSAREL.Presentation.Controls
{
    public class RalsarelRadioButton: RadioButton
    {
        public RalsarelRadioButton()
        {
            // This grey matches the border colour drawn by RalsarelMultilineTextBox.
            this.ForeColor = Color.FromArgb(100, 100, 100);
            UseVisualStyleBackColor = true;
        }
    }

    
}
