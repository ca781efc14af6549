/*
 * Serves as an abstract base for pages: a DevExpress user control that hosts in a RalsarelForm,
 * sizes itself from resource strings, focuses a chosen child on load and tears itself down when
 * disposed. The constructor hooks Load and Disposed. Dispose raises Disposed, whose handler
 * unhooks the handlers, calls the RemoveFunctionObjects hook and then DisposePage, which disposes
 * Session and passes the child controls to PageDestroyer. Caption, hide, show and close calls act
 * on the parent form only when it is a RalsarelForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.StaticData.Session;
using RALSAREL.Common.StaticData;

namespace RALSAREL.Presentation.Controls.BaseControls
{
    public abstract class BaseRalsarelUserControl : DevExpress.XtraEditors.XtraUserControl, Interfaces.IRalsarelUserControl
    {
        #region private variables
        private UserControlSize _userControlSize;
        /// <summary>
        /// Child control that gets focus and selection when the page loads; null leaves focus
        /// alone.
        /// </summary>
        protected System.Windows.Forms.Control _focusedControl;
        private System.ComponentModel.IContainer components;
        #endregion
        #region properties

        [System.ComponentModel.DefaultValue(PageTypes.HiddenPage)]
        public PageTypes PageType { get; set; }
        public bool IsUcAvailableForClose { get; set; }

        [System.ComponentModel.DefaultValue(true)]
        public bool UserControlBox { get; set; }

        public string Caption { get; set; } = "";
        #endregion

        public RalsarelPageSession Session = new RalsarelPageSession();

        protected BaseRalsarelUserControl()
        {
            this.InitializeComponent();
            // Pages start closable and with the control box on; derived constructors run after
            // this one and can change both.
            this.IsUcAvailableForClose = true;
            this.UserControlBox = true;
            this.Disposed += RalsarelUserControl_Disposed;
            this.Load += OnLoad;
            BackColor = Color.White;
        }

        /// <summary>
        /// Sealed, so derived classes cannot override it, and the assignment in the constructor
        /// always runs this pass-through to the base property.
        /// </summary>
        public sealed override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }

        private void OnLoad(object sender, EventArgs eventArgs)
        {
            // Runs on Load, so a derived page must set FocusedControl before the control loads for
            // it to take effect.
            if (FocusedControl != null)
            {
                FocusedControl.Focus();
                FocusedControl.Select();
            }
        }
        #region Set Size
        [System.ComponentModel.DefaultValue(UserControlSize.None)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        public UserControlSize UserControlSize
        {
            get { return _userControlSize; }
            set
            {
                // Resizes before storing the value, so if parsing the resource string throws,
                // _userControlSize keeps its previous value.
                SetUserControlSize(value);
                _userControlSize = value;
            }
        }

        /// <summary>
        /// Maps each size category to a resource string. None and any other value fall to the
        /// default branch and leave the size untouched, as does a lookup that yields null or empty.
        /// </summary>
        private void SetUserControlSize(UserControlSize value)
        {
            var size = "";
            switch (value)
            {
                case UserControlSize.ExtraLarge:
                    size = Resources.Helper.GetObject<string>("UserControlExtraLarge");
                    break;
                case UserControlSize.Large:
                    size = Resources.Helper.GetObject<string>("UserControlLarge");
                    break;
                case UserControlSize.Medium:
                    size = Resources.Helper.GetObject<string>("UserControlMedium");
                    break;
                case UserControlSize.Small:
                    size = Resources.Helper.GetObject<string>("UserControlSmall");
                    break;
                case UserControlSize.Tiny:
                    size = Resources.Helper.GetObject<string>("UserControlTiny");
                    break;
                default:
                    break;
            }

            if (!string.IsNullOrEmpty(size))
            {
                SetSize(size);
            }
        }

        /// <summary>
        /// Parses a width-by-height string split on lowercase 'x', width first: "800x600" gives
        /// Width 800 and Height 600. A string with no 'x' throws IndexOutOfRangeException at
        /// dimension[1], and a non-numeric part makes Convert.ToInt32 throw FormatException.
        /// </summary>
        private void SetSize(string size)
        {
            var dimension = size.Split(new[] { 'x' });
            var h = Convert.ToInt32(dimension[1]);
            var w = Convert.ToInt32(dimension[0]);
            Height = h;
            Width = w;
        }
        #endregion

        public Control FocusedControl
        {
            get { return _focusedControl; }
            set { _focusedControl = value; }
        }

        /// <summary>
        /// When Return is released, moves focus to the next tab-stop control after the sender,
        /// descending into nested containers and wrapping at the end.
        /// </summary>
        protected void OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        public virtual void RefreshChangedPart(RalsarelAlertEventArgs ralsarelAlertEventArgs) { }

        protected virtual void AlertRefreshEvent(object sender, EventArgs e) { }
        public virtual bool ShowCloseMessage()
        {
            return true;
        }

        /// <summary>
        /// Opened sayfa form kapatılırken çalışır.
        /// </summary>
        /// <param name="e"></param>
        public virtual void OnClose(FormClosingEventArgs e = null) { }

        public virtual void OnClosed(FormClosedEventArgs e = null) { }

        /// <summary>
        /// Disposes Session, then lets PageDestroyer dispose or clear each child control;
        /// PageDestroyer in turn calls this method on child controls of type RalsarelUserControl.
        /// </summary>
        public virtual void DisposePage()
        {
            Session.Dispose();
            PageDestroyer.DestroyUserControl(this);
        }

        public virtual void RalsarelUserControl_Disposed(object sender, EventArgs e)
        {
            // Unhooks the handlers first, so a repeated Disposed event cannot run this method
            // again.
            KeyUp -= OnKeyUp;
            this.Load -= OnLoad;
            Disposed -= RalsarelUserControl_Disposed;
            // RemoveFunctionObjects runs before DisposePage, so an override still sees Session
            // undisposed.
            RemoveFunctionObjects();
            DisposePage();
        }

        protected virtual void RemoveFunctionObjects()
        {
        }

        public RalsarelForm PopupParent { get; private set; }

        /// <summary>
        /// Does nothing unless the page is hosted in a RalsarelForm. Calls from other threads are
        /// marshalled synchronously onto the form's UI thread.
        /// </summary>
        public void ChangeCaption(string name)
        {
            var parentForm = ParentForm as RalsarelForm;
            if (parentForm != null)
            {
                if (parentForm.InvokeRequired)
                {
                    parentForm.Invoke(new Action(() =>
                    {
                        parentForm.Text = name;
                        parentForm.Refresh();
                        parentForm.Update();
                    }));
                    return;
                }

                parentForm.Text = name;
                parentForm.Refresh();
                parentForm.Update();
            }
        }

        /// <summary>
        /// Unlike ChangeCaption, this does no thread marshalling, so it must be called on the UI
        /// thread.
        /// </summary>
        public void HideForm()
        {
            (ParentForm as RalsarelForm)?.Hide();
        }

        public void ShowForm()
        {
            (ParentForm as RalsarelForm)?.Show();
        }

        private void FormClosing(object sender, FormClosingEventArgs e)
        {
            OnClose(e);
        }

        private void FormClosed(object sender, FormClosedEventArgs e)
        {
            OnClosed(e);
        }

        /// <summary>
        /// Closes the hosting RalsarelForm, on its UI thread when needed. Does nothing when the page
        /// is not hosted in one.
        /// </summary>
        public void ClosePopup()
        {
            var parentForm = ParentForm as RalsarelForm;
            if (parentForm != null)
            {
                if (parentForm.InvokeRequired)
                {
                    parentForm.Invoke(new Action(() =>
                    {
                        parentForm?.Close();
                    }));
                    return;
                }
            }

            // Reached on the UI thread or when there is no RalsarelForm parent; the
            // null-conditional makes the latter a no-op.
            parentForm?.Close();
        }

        public virtual void SayfaYenile(int? objectId = null, object data = null) { }

        /// <summary>
        /// base.Dispose raises the Disposed event, which runs RalsarelUserControl_Disposed after
        /// the components container is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoScaleMode.None turns off font and DPI scaling, so sizes from SetSize apply as raw
        /// pixels.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = AutoScaleMode.None;
        }
    }
}
