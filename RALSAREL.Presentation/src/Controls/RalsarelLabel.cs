/*
 * A DevExpress LabelControl whose text comes from resources. It can turn transparent to mouse
 * hit-testing so clicks reach the window underneath, and it moves Text, Location, Size and
 * ForeColor writes onto the UI thread. Setting DefaultText looks up "Text_" plus the value and
 * writes the result through SetTextAsycControl. LabelType adds or removes the double-click handler
 * and, for tooltip types, attaches a tooltip built from the current text or DefaultText. The
 * constructor sets LabelType to Text, so a new label starts with no double-click handler.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RALSAREL.Common.Helpers;
using RALSAREL.Presentation.Controls.BaseControls;

namespace RALSAREL.Presentation.Controls.Components
{
    [ToolboxItem(true)]
    public class RalsarelLabel : LabelControl
    {
        /// <summary>
        /// WM_NCHITTEST and HTTRANSPARENT: answering the hit test as transparent makes Windows send
        /// the mouse message to the window underneath.
        /// </summary>
        private const int WmNchittest = 0x84;
        private const int HtTransparent = -1;

        /// <summary>
        /// This starting value is assigned to the field directly, so it is never looked up in
        /// resources and does not set Text.
        /// </summary>
        private string _defaultValue = "Simple Ralsarel Label";
        private bool _passEventToParent;

        private RalsarelLabelFunctionType _labelFunctionType;
        /// <summary>
        /// This hides the base property, so the marshalling runs only when called through an
        /// RalsarelLabel reference. Invoke blocks the worker thread until the UI thread has run the
        /// delegate.
        /// </summary>
        public new System.Drawing.Point Location
        {
            get
            {
                if (InvokeRequired)
                {
                    var point = new System.Drawing.Point();
                    Invoke(new Action(() =>
                    {
                        point = base.Location;
                    }));
                    return point;
                }
                return base.Location;

            }
            set
            {
                if (InvokeRequired)
                {
                    Invoke(new Action(() =>
                    {
                        base.Location = value;
                        return;
                    }));
                    return;
                }
                base.Location = value;
            }
        }

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public String DefaultText
        {
            get { return _defaultValue; }
            set
            {
                // The resource lookup writes Text first; DefaultText then keeps the raw key, not
                // the looked-up text.
                SetLabelResource(value);
                _defaultValue = value;
            }
        }

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Boolean PassEventToParent
        {
            get
            {
                return _passEventToParent;
            }
            set
            {
                _passEventToParent = value;
            }
        }

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public RalsarelLabelFunctionType LabelType
        {
            get { return _labelFunctionType; }
            set
            {
                // SetLabelType ignores the previous type. Each assignment of a help type adds
                // OnDoubleClick once more, and each Text or TextTooltip assignment removes one
                // subscription.
                SetLabelType(value);
                _labelFunctionType = value;
            }
        }

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public RalsarelLabel()
        {
            LabelType = RalsarelLabelFunctionType.Text;
        }

        private void SetLabelType(RalsarelLabelFunctionType value)
        {
            RalsarelToolTip toolTip;

            switch (value)
            {
                case RalsarelLabelFunctionType.Text:
                    {
                        DoubleClick -= OnDoubleClick;
                        break;
                    }

                case RalsarelLabelFunctionType.TextHelp:
                    {
                        DoubleClick += OnDoubleClick;
                        break;
                    }

                case RalsarelLabelFunctionType.TextTooltip:
                    {
                        DoubleClick -= OnDoubleClick;

                        // The tooltip text is captured when LabelType is set, so later changes to
                        // Text do not update it.
                        toolTip = new RalsarelToolTip(false) { HtmlToolTip = GetTooltipText() };
                        SuperTip = toolTip;
                        break;
                    }

                case RalsarelLabelFunctionType.TextTooltipHelp:
                    {
                        DoubleClick += OnDoubleClick;

                        toolTip = new RalsarelToolTip(false) { HtmlToolTip = GetTooltipText() };
                        SuperTip = toolTip;
                        break;
                    }
            }
        }

        protected override void WndProc(ref Message m)
        {
            // Only WM_NCHITTEST is intercepted, and only while PassEventToParent is true; every
            // other message goes to the base.
            if (_passEventToParent && m.Msg == WmNchittest)
            {
                m.Result = (IntPtr)HtTransparent;

                return;
            }

            base.WndProc(ref m);
        }

        private string GetTooltipText()
        {
            // Off the UI thread the Text getter returns an empty string, so a tooltip built there
            // always falls back to DefaultText.
            if (String.IsNullOrEmpty(Text))
            {
                return DefaultText;
            }

            return Text;
        }

        private void OnDoubleClick(object sender, EventArgs eventArgs)
        {
        }

        public String SetTextAsycControl
        {
            set
            {
                if (InvokeRequired)
                {
                    Invoke(new Action(() =>
                    {
                        Text = value;
                        return;
                    }));
                    return;
                }
                Text = value;
            }

        }
        public System.Drawing.Color SetForeColorAsycControl
        {
            set
            {
                if (InvokeRequired)
                {
                    Invoke(new Action(() =>
                    {
                        ForeColor = value;
                        return;
                    }));
                    return;
                }
                ForeColor = value;
            }

        }

        private void SetLabelResource(String text)
        {
            // The key is "Text_" plus the given text, e.g. DefaultText "Save" reads resource
            // "Text_Save".
            var value = RALSAREL.Presentation.Resources.Helper.GetObject<string>("Text_" + text);
            SetTextAsycControl = value;
        }

        protected override void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                // The double-click handler is removed only on an explicit dispose, not from a
                // finaliser.
                DoubleClick -= OnDoubleClick;
            }

           base.Dispose(disposing);
        }
        public override String Text
        {
            get {
                // Off the UI thread the getter returns an empty string instead of marshalling,
                // while the setter blocks on Invoke.
                if (InvokeRequired)
                    return "";

                return base.Text;
            }
            set {
                if (InvokeRequired)
                {
                    Invoke(new Action(() => { base.Text = value; return; }));
                    return;
                }

                base.Text = value;
            }
        }
        /// <summary>
        /// Hides the base Size in the same way as Location, so marshalling applies only through a
        /// RalsarelLabel reference; the getter does not marshal.
        /// </summary>
        public new System.Drawing.Size Size {
            get { return base.Size; }
            set {
                if (InvokeRequired)
                { Invoke(new Action(() => {
                        base.Size = value; return;
                    }));
                    return;
                }
                else
                {
                    // On the UI thread a failed resize is logged and swallowed, so the old size
                    // stays. On the Invoke path there is no catch, so the exception reaches the
                    // caller.
                    try
                    {
                        base.Size = value;
                    }
                    catch (Exception ex)
                    {
                        SystemHelpers.SaveExceptionLog(ex, ""); 
                    }
                }
            }
        }
    }
}
