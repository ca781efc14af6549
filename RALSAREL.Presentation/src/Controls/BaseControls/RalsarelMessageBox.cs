/*
 * Shows modal alert dialogs and tears down page children. RalsarelAlert is a fixed dialog with an
 * icon chosen by alert type, a message label and one button that closes it. The static methods of
 * RalsarelCustomAlert pick an owner form, move onto that owner's UI thread when called from
 * another thread, and show the dialog modally; Show can add a two-second timer that closes it.
 * PageDestroyer walks a control's children and disposes or clears each one, and
 * BaseRalsarelUserControl.DisposePage calls it.
 */
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RALSAREL.Presentation.Resources;
using RALSAREL.Common.StaticData;
using RALSAREL.Common.StaticData.Ayarlar;

namespace RALSAREL.Presentation.Controls.BaseControls
{
	/// <summary>
	/// Declared with no access modifier, so it is internal to this assembly; each constructor
	/// stores its arguments, then FillControl applies them.
	/// </summary>
	class RalsarelAlert : RalsarelForm
	{
		private string Message;
		private AlertEnum.AlertType Type = AlertEnum.AlertType.Warning;
		private string Title;
		private bool HideIcon;
		private System.ComponentModel.IContainer components;
		private RalsarelButton btnDone;
		private Components.RalsarelLabel ralsarelAlertMessage;
		private PictureBox pictureBox1;

		/// <summary>
		/// pencere sahibi form klasörü üzerinden tanımlanmıştır
		/// </summary>
		/// <param name="message">Mesaj balonunda gösterilecek mesaj</param>
		/// <param name="title">RalsarelAlert pencere başlığı</param>
		/// <param name="type">Alert Tipi (hata, uyarı, başarılı)</param>
		public RalsarelAlert(string message, string title, AlertEnum.AlertType type, Form owner, bool hideIcon = false)
		{
			InitializeComponent();
		    Disposed += OnDisposed;
			Message = message;
			Type = type;
			Title = title;
			Owner = owner;
			HideIcon = hideIcon;
			FillControl();
		}

	    /// <summary>
	    /// Detaches itself before calling Dispose, so the Disposed event raised by that call does
	    /// not re-enter this handler.
	    /// </summary>
	    public virtual void OnDisposed(object sender, EventArgs e)
	    {
            Disposed -= OnDisposed;
            Dispose();
	    }

		/// <summary>
		/// pencere sahibi user control üzerinden tanımlanmıştır
		/// </summary>
		/// <param name="message">Mesaj balonunda gösterilecek mesaj</param>
		/// <param name="title">RalsarelAlert pencere başlığı</param>
		/// <param name="type">Alert Tipi (hata, uyarı, başarılı)</param>
		public RalsarelAlert(string message, string title, AlertEnum.AlertType type, UserControl owner, bool hideIcon = false)
		{
			InitializeComponent();
			Message = message;
			Type = type;
			Title = title;
			// The alert's owner is the form that hosts the user control. owner must not be null,
			// and a control not yet placed on a form gives a null Owner.
			Owner = owner.ParentForm;
			HideIcon = hideIcon;
			FillControl();
		}

		/// <summary>
		/// Applies the fixed-dialog chrome, the title and the message, then loads the icon from
		/// resources under a key chosen by Type.
		/// </summary>
		private void FillControl()
		{
            MaximizeBox = false;
            CloseBox = false;
            MinimizeBox = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			Text = Title;
			ralsarelAlertMessage.Text = Message;
			var path = "";

			if (!HideIcon)
			{
				switch (Type)
				{
					case AlertEnum.AlertType.Error:
						path += "warning";
						break;
					case AlertEnum.AlertType.Success:
						path += "okey";
						break;
					case AlertEnum.AlertType.Warning:
						path += "uyari";
						break;
				}
				pictureBox1.Image = (global::System.Drawing.Image)Helper.GetObject<System.Drawing.Bitmap>(path);
			}
			StartPosition = FormStartPosition.CenterScreen;
		}

		/// <summary>
		/// Close on a dialog shown with ShowDialog hides it and ends the modal loop but does not
		/// dispose it; the timer handler uses Visible to tell whether it is already closed.
		/// </summary>
		private void btnDone_Click(object sender, EventArgs e)
		{
            Close();
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Fixed 331x111 layout with a 64x64 icon at the left, a 233x64 message label with word
		/// wrap off, and the button below it.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnDone = new RalsarelButton();
			this.ralsarelAlertMessage = new Components.RalsarelLabel();
			this.pictureBox1 = new PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// btnDone
			// 
			this.btnDone.Appearance.BackColor = Color.FromArgb(100, 100, 100);
			this.btnDone.Appearance.BackColor2 = Color.FromArgb(100, 100, 100);
			this.btnDone.Appearance.ForeColor = Color.White;
			this.btnDone.Appearance.Options.UseBackColor = true;
			this.btnDone.Appearance.Options.UseForeColor = true;
			this.btnDone.BackgroundImageLayout = ImageLayout.None;
			this.btnDone.ButtonAlignment = RalsarelButtonAlignment.Horizontal;
			this.btnDone.ButtonColor = ButtonColor.Blue;
			this.btnDone.ButtonSize = RalsarelButtonSize.Medium;
			this.btnDone.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.btnDone.DefaultText = "";
			this.btnDone.ImageShow = ShowImage.Default;
			this.btnDone.Location = new Point(254, 84);
			this.btnDone.Margin = new Padding(3, 2, 3, 2);
			this.btnDone.Name = "btnDone";
			this.btnDone.Size = new Size(64, 19);
			this.btnDone.TabIndex = 0;
			this.btnDone.Text = "Tamam";
			this.btnDone.TextShow = ShowText.Default;
			this.btnDone.Click += new EventHandler(this.btnDone_Click);
			// 
			// ralsarelAlertMessage
			// 
			this.ralsarelAlertMessage.Appearance.Options.UseTextOptions = true;
			this.ralsarelAlertMessage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.ralsarelAlertMessage.AutoSizeMode = LabelAutoSizeMode.None;
			this.ralsarelAlertMessage.DefaultText = "Simple Ralsarel Label";
			this.ralsarelAlertMessage.LabelType = Components.RalsarelLabelFunctionType.Text;
			this.ralsarelAlertMessage.Location = new Point(78, 8);
			this.ralsarelAlertMessage.Margin = new Padding(3, 2, 3, 2);
			this.ralsarelAlertMessage.Name = "ralsarelAlertMessage";
			this.ralsarelAlertMessage.PassEventToParent = false;
			this.ralsarelAlertMessage.Size = new Size(233, 64);
			this.ralsarelAlertMessage.TabIndex = 1;
			this.ralsarelAlertMessage.Text = "Message";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new Point(8, 8);
			this.pictureBox1.Margin = new Padding(3, 2, 3, 2);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(64, 64);
			this.pictureBox1.TabIndex = 2;
			this.pictureBox1.TabStop = false;
			// 
			// RalsarelAlert
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new Size(331, 111);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.ralsarelAlertMessage);
			this.Controls.Add(this.btnDone);
			this.Margin = new Padding(3, 2, 3, 2);
			this.Name = "RalsarelAlert";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "RalsarelAlert";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}
    }

	public class AlertEnum
	{
		public enum AlertType
		{
			Error = 0,
			Warning = 1,
			Success = 2
		}
	}

    /// <summary>
    /// Static entry points for alerts. AlertBox holds the most recently created alert; each
    /// auto-close timer keeps the alert it closes in its Tag.
    /// </summary>
    public static class RalsarelCustomAlert
    {
        /// <summary>
        /// Overwritten by every Show and ShowWithoutTimer call; a later alert replacing it does not
        /// change which alert an earlier timer closes.
        /// </summary>
        private static RalsarelAlert AlertBox;

        /// <summary>
        /// RalsarelAlert göstermek için kullanılır. Timer gerekmeyenler ShowWithoutTimer() methodunu kullan.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="title"></param>
        /// <param name="type"></param>
        /// <param name="owner"></param>
        public static void Show(string message, AlertEnum.AlertType type, string title = "Uyarı", Form owner = null, bool hideIcon = false, bool uyariKapatIzinVer = true)
        {
            AlertBox = null;
            if (owner == null)
            {
                // Application.OpenForms looks the form up by Name. The indexer returns null when
                // no form matches, and the as cast gives null when the form has another type, so
                // either case falls through to the next name.
                var ralsarelWindow = Application.OpenForms["RalsarelMainWindow"] as MainForm;
                owner = ralsarelWindow;
                if (owner == null)
                {
                    var custom = Application.OpenForms["SgkProvizyonBrowserMain"] as RalsarelForm;
                    owner = custom;
                }
            }

            // From another thread, BeginInvoke queues the dialog on the owner's UI thread and
            // returns at once, so the caller does not wait for the user. On the owner's thread, or
            // with no owner at all, the dialog is shown below and blocks until it is closed.
            if (owner != null && owner.InvokeRequired)
            {
                owner.BeginInvoke(new Action(() =>
                {
                    AlertBox = new RalsarelAlert(message, title, type, owner, hideIcon);
                    // The timer is added only when both the uyariKapatIzinVer argument and
                    // EczaneAyarlari.Ayarlar.uyari_pencere_kapat are true.
                    if (uyariKapatIzinVer && EczaneAyarlari.Ayarlar.uyari_pencere_kapat)
                    {
                        // A Windows Forms timer ticks on the thread that created it, through the
                        // modal loop that ShowDialog runs, so it fires while the dialog is open.
                        // 2000 ms means the alert closes about two seconds later unless the button
                        // closed it first.
                        var timer = new System.Windows.Forms.Timer
                        {
                            Enabled = true,
                            Interval = 2000,
                            Tag = AlertBox
                        };

                        timer.Tick += TimerEventProcessor;
                        timer.Start();
                    }
                    AlertBox.StartPosition = FormStartPosition.CenterParent;
                    AlertBox.ShowDialog();
                }));
                return;
            }

            AlertBox = new RalsarelAlert(message, title, type, owner, hideIcon);
            if (uyariKapatIzinVer && EczaneAyarlari.Ayarlar.uyari_pencere_kapat)
            {
                var timer = new System.Windows.Forms.Timer
                {
                    Enabled = true,
                    Interval = 2000,
                    Tag = AlertBox
                };

                timer.Tick += TimerEventProcessor;
                timer.Start();
            }

            AlertBox.StartPosition = FormStartPosition.CenterScreen;
            AlertBox.ShowDialog();
        }

        /// <summary>
        /// Shows the message; when isExceptionDetailVisible is set and ex is given, the exception
        /// text follows the message.
        /// </summary>
        public static void Show(string message, AlertEnum.AlertType type, string title, Exception ex, bool isExceptionDetailVisible)
        {
            // For message "Save failed" and an exception whose Message is "Timeout", the dialog
            // shows the two joined by Environment.NewLine. Owner, hideIcon and the auto-close
            // timer use the main overload's defaults.
            Show(isExceptionDetailVisible && ex != null ? message + Environment.NewLine + ex.Message : message, type, title);
        }

        /// <summary>
        /// RalsarelAlert göstermek için kullanılır.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="title"></param>
        /// <param name="type"></param>
        /// <param name="owner"></param>
        public static void ShowWithoutTimer(string message, AlertEnum.AlertType type, string title = "Uyarı", Form owner = null, bool hideIcon = false)
        {
            AlertBox = null;

            if (owner == null)
            {
                var ralsarelWindow = Application.OpenForms["RalsarelMainWindow"] as MainForm;
                owner = ralsarelWindow;

                if (owner == null)
                {
                    var custom = Application.OpenForms["SgkProvizyonBrowserMain"] as RalsarelForm;
                    owner = custom;
                }
            }

            // Unlike Show, nothing is shown when neither a passed owner nor either named form is
            // found.
            if (owner != null)
            {
                if (owner.InvokeRequired)
                {
                    owner.BeginInvoke(new Action(() =>
                    {
                        AlertBox = new RalsarelAlert(message, title, type, owner, hideIcon);
                        AlertBox.StartPosition = FormStartPosition.CenterParent;
                        AlertBox.ShowDialog();
                    }));
                    return;
                }
                AlertBox = new RalsarelAlert(message, title, type, owner, hideIcon);
                AlertBox.StartPosition = FormStartPosition.CenterScreen;
                AlertBox.ShowDialog();
            }
        }

        //Mesaj satır atlamalı gösterimde kullanılır
        public static void ShowMultilineMessage(string message, string title = "Uyari", Form owner = null)
        {
            // Falls back to the first open MainForm by type, not by name, and has no second
            // fallback.
            if (owner == null)
                owner = Application.OpenForms.OfType<MainForm>().FirstOrDefault();

            // Invoke is synchronous here: a caller on another thread blocks until the user closes
            // the dialog, unlike the BeginInvoke in Show.
            if (owner != null && owner.InvokeRequired)
            {
                owner.Invoke(new Action(() =>
                {
                    var multilineControl = new Components.RalsarelMultilineMessageBox(message);
                    var multilineForm = new RalsarelForm(multilineControl);
                    multilineForm.Text = title;
                    multilineControl.MultilineForm = multilineForm;

                    multilineForm.StartPosition = FormStartPosition.CenterParent;
                    multilineForm.ShowDialog();
                }));
                return;
            }

            var control = new Components.RalsarelMultilineMessageBox(message);
            var form = new RalsarelForm(control);
            form.Text = title;
            control.MultilineForm = form;

            form.StartPosition = FormStartPosition.CenterScreen;
            form.ShowDialog();
            form.BringToFront();
        }

        #region Private Section
        /// <summary>
        /// One-shot: the handler detaches and stops the timer on its first tick. It then closes
        /// the alert stored in the timer's Tag, if it is still shown.
        /// </summary>
        private static void TimerEventProcessor(Object sender, EventArgs e)
        {
            var myTimer = (sender as System.Windows.Forms.Timer);
            if (myTimer == null) return;
            myTimer.Tick -= TimerEventProcessor;
            myTimer.Stop();
            var alert = myTimer.Tag as RalsarelAlert;
            myTimer = null;
            // Visible is false once the user has closed the dialog with the button, so a late tick
            // leaves it alone.
            if (alert != null && !alert.IsDisposed && alert.Visible)
                alert.Close();
        }
        #endregion
    }
    internal static class PageDestroyer
    {
        internal static void DestroyUserControl(Control ralsarelControl)
        {
            // ToList takes a snapshot first, because disposing a child removes it from Controls,
            // which would change the collection during enumeration.
            foreach (Control item in ralsarelControl.Controls.Cast<Control>().ToList())
            {
                // For a GroupControl, only children of type RalsarelUserControl get DisposePage;
                // the group and its other children are not disposed here.
                if (item is DevExpress.XtraEditors.GroupControl)
                {
                    foreach (var insideItem in item.Controls)
                    {
                        var ucItem = insideItem as Controls.BaseControls.RalsarelUserControl;
                        ucItem?.DisposePage();
                    }
                    continue;
                }

                // RalsarelUserControl children run their own DisposePage instead of Dispose.
                var ucUserControl = item as RalsarelUserControl;
                if (ucUserControl != null)
                {
                    (item as RalsarelUserControl)?.DisposePage();
                    continue;
                }

                if (item is Controls.Components.RalsarelGridControl)
                {
                    ((Controls.Components.RalsarelGridControl)item).ClearData();
                    (item as Controls.Components.RalsarelGridControl).Dispose();
                    continue;
                }
                item.Dispose();
            }
        }
    }
}
