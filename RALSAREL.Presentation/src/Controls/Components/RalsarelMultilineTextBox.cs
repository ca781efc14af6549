/*
 * A DevExpress MemoEdit that draws its own grey border, selects all text on focus, sizes itself
 * from resource strings, and raises DelayedTextChanged only after typing pauses. Every text change
 * restarts a WinForms timer. When the timer ticks it stops itself and raises the event, so a burst
 * of edits yields one notification. TextAsycControl moves reads and writes of Text onto the UI
 * thread with Invoke. Dispose unhooks the timer and focus handlers before the base control
 * disposes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RALSAREL.Presentation.Controls.BaseControls;

namespace RALSAREL.Presentation.Controls.Components
{
    [ToolboxItem(true)]
    public class RalsarelMultilineTextBox : MemoEdit
    {
        /// <summary>
        /// Win32 WM_PAINT message id, which WndProc watches so it can redraw the border after the
        /// base control has painted.
        /// </summary>
        private const int WmPaint = 15;

        public event EventHandler DelayedTextChanged;

        public int DelayedTextChangedTimeout { get; set; }

        private Timer _delayedTextChangedTimer;

        private RalsarelTextBoxSize _textBoxSize = RalsarelTextBoxSize.Medium;

        private bool _drawBorder = true;

        /// <summary>
        /// Width of a system scroll-bar arrow, read once when the control is built, used as the
        /// distance from the right edge to the vertical divider line.
        /// </summary>
        private int buttonWidth = SystemInformation.HorizontalScrollBarArrowWidth;

        [DefaultValue(RalsarelTextBoxSize.Medium)]
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public RalsarelTextBoxSize PickerSize
        {
            get { return _textBoxSize; }
            set
            {
                // SetTextBoxSize runs before the field is stored, so if the resource lookup or
                // parsing throws, PickerSize keeps its old value.
                SetTextBoxSize(value);
                _textBoxSize = value;
            }
        }

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public object Value
        {
            get { return _value; }
            set
            {
                _value = value;
            }
        }


        /// <summary>
        /// From a worker thread, Invoke blocks until the UI thread has read or written Text; for
        /// reads, the local captured by the lambda carries the value back.
        /// </summary>
        public String TextAsycControl
        {
            get
            {
                if (InvokeRequired)
                {
                    String value = "";
                    Invoke(new Action(() =>
                    {
                        value = Text;
                        return;
                    }));
                    return value;
                }
                return Text;
            }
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
        object _value;

        [DefaultValue(false)]
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public bool DrawBorder
        {
            get { return _drawBorder; }
            set { _drawBorder = value; }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            // This runs after base.WndProc, so the border lands on top of what the base painted
            // instead of being covered by it.
            if (m.Msg == WmPaint)
            {
                if (_drawBorder)
                {
                    using (Graphics g = Graphics.FromHwnd(Handle))
                    {
                        using (Pen borderPen = new Pen(Color.FromArgb(100, 100, 100)))
                        {
                            // Width - 1 and Height - 1 keep the rectangle inside the client area,
                            // e.g. a 100x20 box draws from (0,0) to (99,19).
                            g.DrawRectangle(borderPen, 0, 0, Width - 1, Height - 1);
                            // With a width of 100 and an arrow width of 17, the divider line runs
                            // down at x = 83.
                            g.DrawLine(borderPen, Width - buttonWidth, 0, Width - buttonWidth, Height);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The constructor subscribes this handler to GotFocus; sender is this control, so the
        /// as-cast yields it.
        /// </summary>
        private void OnGotFocus(object sender, EventArgs eventArgs)
        {
            (sender as RalsarelMultilineTextBox).SelectAll();
        }

        private void SetTextBoxSize(RalsarelTextBoxSize value)
        {
            // A value that matches no case leaves the size unchanged.
            switch (value)
            {
                case RalsarelTextBoxSize.ExtraLarge:
                    {
                        SetSize(RALSAREL.Presentation.Resources.Helper.GetObject<string>("TextBoxSizeExtraLarge"));
                        break;
                    }

                case RalsarelTextBoxSize.Large:
                    {
                        SetSize(RALSAREL.Presentation.Resources.Helper.GetObject<string>("TextBoxSizeLarge"));
                        break;
                    }

                case RalsarelTextBoxSize.Medium:
                    {
                        SetSize(RALSAREL.Presentation.Resources.Helper.GetObject<string>("TextBoxSizeMedium"));
                        break;
                    }

                case RalsarelTextBoxSize.Small:
                    {
                        SetSize(RALSAREL.Presentation.Resources.Helper.GetObject<string>("TextBoxSizeSmall"));
                        break;
                    }

                // ExtraSmall reads the same TextBoxSizeSmall entry as Small, so both produce the
                // same size.
                case RalsarelTextBoxSize.ExtraSmall:
                    {
                        SetSize(RALSAREL.Presentation.Resources.Helper.GetObject<string>("TextBoxSizeSmall"));
                        break;
                    }
            }
        }

        private void SetSize(String size)
        {
            // Expects width and height joined by 'x', e.g. "300x80" gives Width 300 and Height 80.
            // A string without 'x' throws IndexOutOfRangeException, and non-numeric parts throw
            // FormatException.
            string[] sizeArray = size.Split('x');

            Int32 heigh = Convert.ToInt32(sizeArray[1]);
            Int32 width = Convert.ToInt32(sizeArray[0]);

            this.Height = heigh;
            this.Width = width;
        }

        protected override void Dispose(Boolean disposing)
        {
            DelayedTextChanged -= OnDelayedTextChanged;

            // The timer is stopped and its Tick handler removed even when disposing is false; it
            // is only disposed when disposing is true.
            if (_delayedTextChangedTimer != null)
            {
                _delayedTextChangedTimer.Tick -= HandleDelayedTextChangedTimerTick;
                _delayedTextChangedTimer.Stop();

                if (disposing)
                {
                    _delayedTextChangedTimer.Dispose();
                }
            }

            GotFocus -= OnGotFocus;

            base.Dispose(disposing);
        }

        protected virtual void OnDelayedTextChanged(object sender, EventArgs e)
        {
            if (DelayedTextChanged != null)
            {
                DelayedTextChanged(this, e);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // The timer restarts before base.OnTextChanged, so ordinary TextChanged handlers still
            // run at once while DelayedTextChanged waits.
            InitializeDelayedTextChangedEvent();

            base.OnTextChanged(e);
        }

        private void InitializeDelayedTextChangedEvent()
        {
            if (_delayedTextChangedTimer != null)
            {
                _delayedTextChangedTimer.Stop();
            }

            // A change to DelayedTextChangedTimeout takes effect at the next text change, which
            // builds a new timer with the new interval.
            if ((_delayedTextChangedTimer == null) || (_delayedTextChangedTimer.Interval != DelayedTextChangedTimeout))
            {
                _delayedTextChangedTimer = new Timer();

                _delayedTextChangedTimer.Tick += HandleDelayedTextChangedTimerTick;

                _delayedTextChangedTimer.Interval = DelayedTextChangedTimeout;
            }

            // Starting after Stop resets the countdown. With 500 ms, edits at 0, 300 and 600 ms
            // raise DelayedTextChanged once, at about 1100 ms.
            _delayedTextChangedTimer.Start();
        }

        private void HandleDelayedTextChangedTimerTick(object sender, EventArgs e)
        {
            (sender as Timer).Stop();

            // The timer was stopped on the line before, so each restart fires the event at most
            // once instead of repeating every interval.
            OnDelayedTextChanged(sender, EventArgs.Empty);
        }

        public RalsarelMultilineTextBox()
        {
            GotFocus += OnGotFocus;

            DelayedTextChangedTimeout = 500;
        }
    }
}
