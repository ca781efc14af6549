/*
 * Defines a DevExpress TextEdit with a fixed flat look, preset sizes and a debounced text change
 * event, plus a read-only variant that hides its caret. Text changes restart a WinForms timer, and
 * DelayedTextChanged is raised only when that timer runs out without another change. The border
 * and size properties apply their visuals when they are set, and TextAsycControl moves reads and
 * writes onto the control's thread. Dispose detaches the timer and focus handlers before handing
 * off to the base class.
 */
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using RALSAREL.Presentation.Resources;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace RALSAREL.Presentation.Controls.BaseControls
{
    /// <summary>
    /// Ralsarel standart text box control.
    /// </summary>
    [ToolboxItem(true)]
    public class RalsarelTextBox : TextEdit, IDisposable
    {
        /// <summary>
        /// Starts true to match the borderless flat look the constructor applies, so the getter and
        /// the visuals agree before the property is first set.
        /// </summary>
        private bool _drawBorder = true;
        /// <summary>
        /// Only records the last size set; the constructor never calls SetTextBoxSize, so Medium
        /// here changes nothing on screen until PickerSize is assigned.
        /// </summary>
        private RalsarelTextBoxSize _textBoxSize = RalsarelTextBoxSize.Medium;

        /// <summary>
        /// Created on the first text change, so until then it stays null and StopTimer, StartTimer
        /// and Dispose skip it.
        /// </summary>
        private Timer DelayedTextChangedTimer;

        public RalsarelTextBox()
        {
            this.Properties.Appearance.BorderColor = Color.FromArgb(100, 100, 100);
            this.Properties.Appearance.Options.UseBorderColor = true;
            this.Properties.BorderStyle = BorderStyles.NoBorder;
            this.Properties.LookAndFeel.SkinName = "Office 2013";
            this.Properties.LookAndFeel.Style = LookAndFeelStyle.Flat;
            this.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // Every focus selects the whole text; the read-only subclass adds its own handler,
            // which runs after this one.
            this.GotFocus += OnGotFocus;
            // Half a second of quiet after the last text change before DelayedTextChanged fires.
            this.DelayedTextChangedTimeout = 500;
        }

        [DefaultValue(true)]
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public bool DrawBorder
        {
            get
            {
                return this._drawBorder;
            }
            set
            {
                this._drawBorder = value;
                // True gives the borderless flat look the constructor set up, false switches to
                // the Office2003 border style with the default look and feel.
                PaintBorder(value);
            }
        }

        [DefaultValue(RalsarelTextBoxSize.Medium)]
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public RalsarelTextBoxSize PickerSize
        {
            get
            {
                return this._textBoxSize;
            }
            set
            {
                // Resizes before storing, so if the lookup or parsing throws, the stored size
                // keeps its old value.
                SetTextBoxSize(value);
                this._textBoxSize = value;
            }
        }

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public object Value { get; set; }

        public string TextAsycControl
        {
            get
            {
                // Invoke blocks until the UI thread has run the lambda, so result holds the text
                // by the time it is returned.
                if (this.InvokeRequired)
                {
                    string result = "";

                    this.Invoke(new Action(() =>
                    {
                        result = this.Text;
                    }));

                    return result;
                }
                else
                    return this.Text;
            }
            set
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        this.Text = value;
                    }));
                }
                else
                    this.Text = value;
            }
        }


        #region Event-Handlers

        private void OnGotFocus(object sender, EventArgs eventArgs)
        {
            (sender as RalsarelTextBox).SelectAll();
        }

        #endregion

        #region PrivateMethods

        private void SetTextBoxSize(RalsarelTextBoxSize size)
        {
            switch (size)
            {
                case RalsarelTextBoxSize.ExtraLarge:
                    SetSize(Helper.GetObject<string>("TextBoxSizeExtraLarge"));
                    break;

                case RalsarelTextBoxSize.Large:
                    SetSize(Helper.GetObject<string>("TextBoxSizeLarge"));
                    break;

                case RalsarelTextBoxSize.Medium:
                    SetSize(Helper.GetObject<string>("TextBoxSizeMedium"));
                    break;

                case RalsarelTextBoxSize.Small:
                    SetSize(Helper.GetObject<string>("TextBoxSizeSmall"));
                    break;

                case RalsarelTextBoxSize.ExtraSmall:
                    SetSize(Helper.GetObject<string>("TextBoxSizeExtraSmall"));
                    break;

            }
        }

        private void SetSize(string size)
        {
            // Expects width and height joined by 'x': "200x24" splits to {"200","24"}, giving
            // Width 200 and Height 24; a string without 'x' throws when lst[1] is read.
            string[] lst = size.Split('x');
            int height = Convert.ToInt32(lst[1]);
            int width = Convert.ToInt32(lst[0]);
            this.Height = height;
            this.Width = width;
        }

        #endregion

        #region Border

        private void PaintBorder(bool value)
        {
            if (!value)
            {
                this.Properties.BorderStyle = BorderStyles.Office2003;
                this.Properties.LookAndFeel.UseDefaultLookAndFeel = true;
                this.Properties.Appearance.Options.UseBorderColor = true;
                return;
            }

            this.Properties.BorderStyle = BorderStyles.NoBorder;
            this.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Properties.Appearance.Options.UseBorderColor = true;
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // Unregister it.
            this.DelayedTextChanged -= OnDelayedTextChanged;

            // Unhooks and stops the timer in every case, but disposes it only when called with
            // disposing true.
            if (DelayedTextChangedTimer != null)
            {
                this.DelayedTextChangedTimer.Tick -= HandleDelayedTextChangedTimerTick;
                this.DelayedTextChangedTimer.Stop();

                if (disposing)
                {
                    this.DelayedTextChangedTimer.Dispose();
                }
            }

            this.GotFocus -= OnGotFocus;
            base.Dispose(disposing);
        }

        #endregion

        #region Sprint47-DelayedTextChanged

        public int DelayedTextChangedTimeout { get; set; }
        public event EventHandler DelayedTextChanged;

        protected virtual void OnDelayedTextChanged(object sender, EventArgs e)
        {
            if (this.DelayedTextChanged != null)
            {
                this.DelayedTextChanged(this, e);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Initialize the event, based on the timeout.
            this.InitializeDelayedTextChangedEvent();
            base.OnTextChanged(e);
        }

        /// <summary>
        /// Each change stops the running timer and starts it again, so typing three characters 100
        /// ms apart with a 500 ms timeout raises DelayedTextChanged once, about 500 ms after the
        /// last key.
        /// </summary>
        private void InitializeDelayedTextChangedEvent()
        {
            // Stop the timer, if it is active.
            if (this.DelayedTextChangedTimer != null)
            {
                this.DelayedTextChangedTimer.Stop();
            }

            // Delayed notification
            if (this.DelayedTextChangedTimer == null ||
                this.DelayedTextChangedTimer.Interval != this.DelayedTextChangedTimeout)
            {
                // A new timer is built when the timeout differs from the current interval, so a
                // changed DelayedTextChangedTimeout takes effect at the next text change; a
                // WinForms Timer rejects an interval below 1.
                this.DelayedTextChangedTimer = new Timer();
                this.DelayedTextChangedTimer.Tick += this.HandleDelayedTextChangedTimerTick;
                this.DelayedTextChangedTimer.Interval = this.DelayedTextChangedTimeout;
            }

            this.DelayedTextChangedTimer.Start();
        }

        /// <summary>
        /// Stopping here makes the event fire once per quiet period; the timer is passed on as
        /// sender, but the event itself is raised with this control as sender.
        /// </summary>
        private void HandleDelayedTextChangedTimerTick(object sender, EventArgs e)
        {
            (sender as System.Windows.Forms.Timer).Stop();
            this.OnDelayedTextChanged(sender, EventArgs.Empty);
        }
        /// <summary>
        /// Cancels a pending DelayedTextChanged; does nothing before the first text change.
        /// </summary>
        public void StopTimer()
        {
            if (this.DelayedTextChangedTimer != null)
            {
                this.DelayedTextChangedTimer.Stop();
            }
        }
        /// <summary>
        /// Starts the countdown again for the full interval; does nothing before the first text
        /// change.
        /// </summary>
        public void StartTimer()
        {
            if (this.DelayedTextChangedTimer != null)
            {
                this.DelayedTextChangedTimer.Start();
            }
        }
        #endregion
    }

    /// <summary>
    /// Readonly edilmiş ralsarel textbox
    /// Focuslanıldığında caret görünmez.
    /// </summary>
    public class RalsarelReadOnlyTextBox : RalsarelTextBox
    {
        public RalsarelReadOnlyTextBox()
        {
            // ReadOnly blocks typing, the white background is set explicitly and the arrow cursor
            // replaces the text cursor.
            this.ReadOnly = true;
            this.BackColor = Color.White;
            this.GotFocus += TextBoxGotFocus;
            this.Cursor = Cursors.Arrow;
        }

        [DllImport("user32.dll")]
        static extern bool HideCaret(IntPtr hWnd);

        private void TextBoxGotFocus(object sender, EventArgs args)
        {
            // Runs on each focus after the base SelectAll handler and calls the Win32 HideCaret on
            // this control's window handle, so no caret is shown.
            HideCaret(this.Handle);
        }


    }
}
