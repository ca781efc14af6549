/*
 * Checkbox with a fixed dark-gray text color whose caption is set through DefaultText, which
 * passes the value to Helper.GetObject and shows the returned string. CheckedAsycControl lets code
 * on any thread read or set Checked by running the access on the control's own thread.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using RALSAREL.Presentation.Resources;

namespace RALSAREL.Presentation.Controls.Components
{
    public sealed class RalsarelCheckBox : CheckBox
    {
        string _defaultValue = "Simple Ralsarel Checkbox";
        public string DefaultText
        {
            get
            {
                return _defaultValue;
            }
            set
            {
                // The caption shows the looked-up string, while the getter returns the value
                // exactly as assigned, so DefaultText and Text can differ.
                SetLabelResource(value);
                _defaultValue = value;
            }
        }

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public RalsarelCheckBox()
        {
            ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            UseVisualStyleBackColor = true;
        }

        public bool CheckedAsycControl
        {
            get
            {
                if (InvokeRequired)
                {
                    var isChecked = false;
                    // Invoke blocks until the lambda has run on the control's thread, so isChecked
                    // holds the real state before it is returned.
                    Invoke(new Action(() => { isChecked = Checked; }));
                    return isChecked;
                }
                return Checked;
            }
            set
            {
                if (InvokeRequired)
                    Invoke(new Action(() => { Checked= value; }));
                else
                    Checked = value;
            }
        }
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        void SetLabelResource(string text)
        {
            string _value = Helper.GetObject<string>(text);
            Text = _value;
        }
    }
}
