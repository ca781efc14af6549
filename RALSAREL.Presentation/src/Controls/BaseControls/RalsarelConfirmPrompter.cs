/*
 * Shows a modal question dialog with a message, an icon and up to three buttons, and hands the
 * pressed button back to the caller. Each constructor runs InitializeComponent, stores its
 * arguments in fields and then calls FillControl, which copies them onto the designer controls. A
 * button click records a ConfirmPromptEnum.Result and raises OnButtonClicked with a
 * CommandPromtEventArgs that carries the choice and the dialog. RalsarelCustomConfirmPrompt.Show
 * wires that event to a static handler, which closes and disposes the dialog and stores the choice
 * in a static field that Show reads once ShowDialog returns.
 */
using RALSAREL.Presentation.Controls.Components;
using RALSAREL.Presentation.Resources;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace RALSAREL.Presentation.Controls.BaseControls
{
  public class RalsarelConfirmPrompt : RalsarelForm
  {
    /// <summary>
    /// Holds the last button pressed. Each click handler sets it before RetriveResult copies it
    /// into the event arguments.
    /// </summary>
    ConfirmPromptEnum.Result Result;
    string Message;
    string Title;
    string OptionButtonText1;
    string OptionButtonText2;
    string CancelButtonText;
    bool IsOptionButton2Visible;
    /// <summary>
    /// A public delegate field, so callers attach with += and RetriveResult invokes it directly.
    /// The second argument it passes is a CommandPromtEventArgs.
    /// </summary>
    public EventHandler OnButtonClicked;
    public object PassArgument;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.PictureBox pictureBox1;
    private RalsarelLabel ralsarelAlertMessage;
    private RalsarelButton ralsarelBtnOption1;
    private RalsarelButton ralsarelBtnCancel;
    private RalsarelButton ralsarelBtnOption2;
    
    /// <summary>
    /// This overload sets no cancel text, so the cancel button keeps its designer caption.
    /// </summary>
    public RalsarelConfirmPrompt(string message, string title, string optionButtonText1, string optionButtonText2, bool isOptionButton2Visible, Form owner)
    {
      // InitializeComponent must come first, because FillControl writes to the buttons, label and
      // picture box that it creates.
      InitializeComponent();
      Message = message;
      Title = title;
      Owner = owner;
      OptionButtonText1 = optionButtonText1;
      OptionButtonText2 = optionButtonText2;
      IsOptionButton2Visible = isOptionButton2Visible;
      FillControl();
      this.Disposed += new EventHandler(OnDisposed);
    }

    /// <summary>
    /// 27.01.2016
    /// CancelButtonText parametresi ile dialog üzerinde ve Result.Cancel cevabının 
    /// kullanılacağı buton etiketi(label) store'dan bağımsız olarak 
    /// parametre olarak verilip yazdırılabilmesi sağlandı. 
    /// </summary>
    /// <param name="message">show your message</param>
    /// <param name="title">title</param>
    /// <param name="optionButtonText1">Left button</param>
    /// <param name="optionButtonText2">Middle button</param>
    /// <param name="isOptionButton2Visible">middle button visible property</param>
    /// <param name="owner">Parent</param>
    /// <param name="cancelButtonText">Right Button</param>
    public RalsarelConfirmPrompt(string message, string title, string optionButtonText1, string optionButtonText2, bool isOptionButton2Visible, Form owner, string cancelButtonText)
    {
      InitializeComponent();
      Message = message;
      Title = title;
      Owner = owner;
      OptionButtonText1 = optionButtonText1;
      OptionButtonText2 = optionButtonText2;
      CancelButtonText = cancelButtonText;
      IsOptionButton2Visible = isOptionButton2Visible;
      FillControl();
      this.Disposed += new EventHandler(OnDisposed);
    }

    /// <summary>
    /// With no owner given, the form registered as "RalsarelMainWindow" becomes the owner. If it is not
    /// open, or is not a MainForm, Owner stays null.
    /// </summary>
    private void FillControl()
    {
      if (Owner == null)
      {
        var mainform = Application.OpenForms["RalsarelMainWindow"] as MainForm;
        Owner = mainform;
      }
      // These assign Text directly rather than DefaultText, so no resource lookup runs on the
      // given captions. The Option 2 text is set even when that button is hidden.
      ralsarelBtnOption1.Text = OptionButtonText1;
      ralsarelBtnOption2.Text = OptionButtonText2;
      ralsarelBtnOption2.Visible = IsOptionButton2Visible;
      MaximizeBox = false;
      CloseBox = false;
      MinimizeBox = false;
      FormBorderStyle = FormBorderStyle.FixedDialog;
      StartPosition = FormStartPosition.CenterScreen;
      // StartPosition takes effect when the form is shown, while CenterToScreen also moves the
      // form now.
      CenterToScreen();
      Text = Title;
      ralsarelAlertMessage.Text = Message;
      string imageName = "soru";
      // Loads the question icon from the resources by a fixed key.
      pictureBox1.Image = Helper.GetObject<System.Drawing.Bitmap>(imageName);

      // A null or empty cancel text keeps the designer caption on the cancel button.
      if (!String.IsNullOrEmpty(CancelButtonText))
      {
        this.ralsarelBtnCancel.Text = CancelButtonText;
      }
    }

    private void ralsarelBtnCancel_Click(object sender, EventArgs e)
    {
      // Each click handler only records the choice and reports it. None of them closes the form.
      this.Result = ConfirmPromptEnum.Result.Cancel;
      RetriveResult();
    }

    private void ralsarelBtnOption2_Click(object sender, EventArgs e)
    {
      this.Result = ConfirmPromptEnum.Result.Option2;
      RetriveResult();
    }

    private void ralsarelBtnOption1_Click(object sender, EventArgs e)
    {
      this.Result = ConfirmPromptEnum.Result.Option1;
      RetriveResult();
    }
    /// <summary>
    /// Does nothing unless a handler is attached. The dialog then stays open, because closing is
    /// left to the subscriber.
    /// </summary>
    private void RetriveResult()
    {
      if (OnButtonClicked != null)
      {
        // The dialog itself is passed along so that a subscriber can close or dispose it.
        CommandPromtEventArgs result = new CommandPromtEventArgs();
        result.Result = this.Result;
        result.Dialog = this;
        OnButtonClicked(this, result);
      }
    }
    /// <summary>
    /// Detaches the button handlers and this handler itself so the dialog does not keep delegates
    /// alive after disposal.
    /// </summary>
    private void OnDisposed(object sender, EventArgs e)
    {
      ralsarelBtnCancel.Click -= ralsarelBtnCancel_Click;
      ralsarelBtnOption1.Click -= ralsarelBtnOption1_Click;
      ralsarelBtnOption2.Click -= ralsarelBtnOption2_Click;
      this.Disposed -= OnDisposed;
      base.Dispose();
    }
      protected override void Dispose(bool disposing)
      {
          if (disposing && (components != null))
          {
              components.Dispose();
          }
          base.Dispose(disposing);
      }

    private void InitializeComponent()
    {
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.ralsarelBtnOption2 = new RalsarelButton();
      this.ralsarelBtnCancel = new RalsarelButton();
      this.ralsarelAlertMessage = new RalsarelLabel();
      this.ralsarelBtnOption1 = new RalsarelButton();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.SuspendLayout();
      // 
      // pictureBox1
      // 
      this.pictureBox1.Location = new System.Drawing.Point(4, 6);
      this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(64, 64);
      this.pictureBox1.TabIndex = 5;
      this.pictureBox1.TabStop = false;
      // 
      // ralsarelBtnOption2
      // 
      this.ralsarelBtnOption2.Appearance.BackColor = System.Drawing.Color.FromArgb(70, 131, 222);
      this.ralsarelBtnOption2.Appearance.BackColor2 = System.Drawing.Color.FromArgb(70, 131, 222);
      this.ralsarelBtnOption2.Appearance.ForeColor = System.Drawing.Color.White;
      this.ralsarelBtnOption2.Appearance.Options.UseBackColor = true;
      this.ralsarelBtnOption2.Appearance.Options.UseForeColor = true;
      this.ralsarelBtnOption2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.ralsarelBtnOption2.ButtonAlignment = RalsarelButtonAlignment.Horizontal;
      this.ralsarelBtnOption2.ButtonColor = ButtonColor.Blue;
      this.ralsarelBtnOption2.ButtonSize = RalsarelButtonSize.Medium;
      this.ralsarelBtnOption2.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.ralsarelBtnOption2.DefaultText = "";
      this.ralsarelBtnOption2.ImageShow = ShowImage.Default;
      this.ralsarelBtnOption2.IsDropDownButton = false;
      this.ralsarelBtnOption2.Location = new System.Drawing.Point(126, 89);
      this.ralsarelBtnOption2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.ralsarelBtnOption2.Name = "ralsarelBtnOption2";
      this.ralsarelBtnOption2.Size = new System.Drawing.Size(100, 22);
      this.ralsarelBtnOption2.TabIndex = 7;
      this.ralsarelBtnOption2.Text = "Option 2";
      this.ralsarelBtnOption2.TextShow = ShowText.Default;
      this.ralsarelBtnOption2.Click += new System.EventHandler(this.ralsarelBtnOption2_Click);
      // 
      // ralsarelBtnCancel
      // 
      this.ralsarelBtnCancel.Appearance.BackColor = System.Drawing.Color.FromArgb(196, 58, 72);
      this.ralsarelBtnCancel.Appearance.BackColor2 = System.Drawing.Color.FromArgb(196, 58, 72);
      this.ralsarelBtnCancel.Appearance.ForeColor = System.Drawing.Color.White;
      this.ralsarelBtnCancel.Appearance.Options.UseBackColor = true;
      this.ralsarelBtnCancel.Appearance.Options.UseForeColor = true;
      this.ralsarelBtnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.ralsarelBtnCancel.ButtonAlignment = RalsarelButtonAlignment.Horizontal;
      this.ralsarelBtnCancel.ButtonColor = ButtonColor.Red;
      this.ralsarelBtnCancel.ButtonSize = RalsarelButtonSize.Medium;
      this.ralsarelBtnCancel.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.ralsarelBtnCancel.DefaultText = "";
      this.ralsarelBtnCancel.ImageShow = ShowImage.Default;
      this.ralsarelBtnCancel.IsDropDownButton = false;
      this.ralsarelBtnCancel.Location = new System.Drawing.Point(338, 89);
      this.ralsarelBtnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.ralsarelBtnCancel.Name = "ralsarelBtnCancel";
      this.ralsarelBtnCancel.Size = new System.Drawing.Size(100, 22);
      this.ralsarelBtnCancel.TabIndex = 6;
      this.ralsarelBtnCancel.Text = "Vazgeç";
      this.ralsarelBtnCancel.TextShow = ShowText.Default;
      this.ralsarelBtnCancel.Click += new System.EventHandler(this.ralsarelBtnCancel_Click);
      // 
      // ralsarelAlertMessage
      // 
      this.ralsarelAlertMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.ralsarelAlertMessage.DefaultText = "Simple Ralsarel Label";
      this.ralsarelAlertMessage.LabelType = RalsarelLabelFunctionType.Text;
      this.ralsarelAlertMessage.Location = new System.Drawing.Point(74, 5);
      this.ralsarelAlertMessage.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.ralsarelAlertMessage.Name = "ralsarelAlertMessage";
      this.ralsarelAlertMessage.PassEventToParent = false;
      this.ralsarelAlertMessage.Size = new System.Drawing.Size(362, 67);
      this.ralsarelAlertMessage.TabIndex = 4;
      this.ralsarelAlertMessage.Text = "Message";
      // 
      // ralsarelBtnOption1
      // 
      this.ralsarelBtnOption1.Appearance.BackColor = System.Drawing.Color.FromArgb(70, 131, 222);
      this.ralsarelBtnOption1.Appearance.BackColor2 = System.Drawing.Color.FromArgb(70, 131, 222);
      this.ralsarelBtnOption1.Appearance.ForeColor = System.Drawing.Color.White;
      this.ralsarelBtnOption1.Appearance.Options.UseBackColor = true;
      this.ralsarelBtnOption1.Appearance.Options.UseForeColor = true;
      this.ralsarelBtnOption1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.ralsarelBtnOption1.ButtonAlignment = RalsarelButtonAlignment.Horizontal;
      this.ralsarelBtnOption1.ButtonColor = ButtonColor.Blue;
      this.ralsarelBtnOption1.ButtonSize = RalsarelButtonSize.Medium;
      this.ralsarelBtnOption1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.ralsarelBtnOption1.DefaultText = "";
      this.ralsarelBtnOption1.ImageShow = ShowImage.Default;
      this.ralsarelBtnOption1.IsDropDownButton = false;
      this.ralsarelBtnOption1.Location = new System.Drawing.Point(232, 89);
      this.ralsarelBtnOption1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.ralsarelBtnOption1.Name = "ralsarelBtnOption1";
      this.ralsarelBtnOption1.Size = new System.Drawing.Size(100, 22);
      this.ralsarelBtnOption1.TabIndex = 3;
      this.ralsarelBtnOption1.Text = "Option 1";
      this.ralsarelBtnOption1.TextShow = ShowText.Default;
      this.ralsarelBtnOption1.Click += new System.EventHandler(this.ralsarelBtnOption1_Click);
      // 
      // RalsarelConfirmPrompt
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(448, 118);
      this.Controls.Add(this.ralsarelBtnOption2);
      this.Controls.Add(this.ralsarelBtnCancel);
      this.Controls.Add(this.pictureBox1);
      this.Controls.Add(this.ralsarelAlertMessage);
      this.Controls.Add(this.ralsarelBtnOption1);
      this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.Name = "RalsarelConfirmPrompt";
      this.Text = "RalsarelConfirmPrompt";
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.ResumeLayout(false);
    }
  }
  public class ConfirmPromptEnum
  {
    /// <summary>
    /// Cancel is the first member, so an unset Result reads as Cancel.
    /// </summary>
    public enum Result
    {
      Cancel,
      Option1,
      Option2
    }
  }
  public class CommandPromtEventArgs : EventArgs
  {
    /// <summary>
    /// Dialog lets the subscriber close the prompt that raised the event. Result is the button that
    /// was pressed.
    /// </summary>
    public RalsarelConfirmPrompt Dialog { get; set; }
    public ConfirmPromptEnum.Result Result { get; set; }
  }
  /// <summary>
  /// Shows the prompt modally and returns the choice made in it. The result is passed back through
  /// the static Result field, which OnButtonClicked sets.
  /// </summary>
  public static class RalsarelCustomConfirmPrompt
  {
    /// <summary>
    /// Shared by every call. OnButtonClicked writes it and Show reads it right after ShowDialog
    /// returns, so it holds the choice from the most recent dialog that reported a click.
    /// </summary>
    static ConfirmPromptEnum.Result Result;
    /// <summary>
    /// With only a message given, the defaults show one confirm button and the cancel button,
    /// because option 2 is hidden and a cancel text is supplied.
    /// </summary>
    public static ConfirmPromptEnum.Result Show(string message, string title = "Uyarı", string optionButtonText1 = "Tamam", string optionButtonText2 = "", bool isOptionButton2Visible = false,        
        Form owner = null,string cancelButtonText = "Vazgeç")
    {
      // Falls back to the main window. The owner may still be null here, in which case the
      // dialog is shown on the calling thread without an owner.
      if (owner == null)
      {
        owner = Application.OpenForms["RalsarelMainWindow"] as MainForm;
      }
      // A local is used so that the value assigned inside the Invoke lambda can still be returned
      // after Invoke completes.
      ConfirmPromptEnum.Result choice = ConfirmPromptEnum.Result.Cancel;
      // When called off the UI thread, the dialog is built and shown on the owner's thread. Show
      // then waits for the dialog and returns its choice.
      if (owner != null && owner.InvokeRequired)
        owner.Invoke((Action)(() =>
        {
          RalsarelConfirmPrompt PromptBox = new RalsarelConfirmPrompt(message, title, optionButtonText1, optionButtonText2, isOptionButton2Visible, owner, cancelButtonText);
          PromptBox.OnButtonClicked += new EventHandler(OnButtonClicked);
          // ShowDialog blocks until the dialog closes, and the click handler runs during it, so
          // Result is already set on the next line.
          PromptBox.ShowDialog();
          choice = Result;
        }));
      else
      {
        RalsarelConfirmPrompt PromptBox = new RalsarelConfirmPrompt(message, title, optionButtonText1, optionButtonText2, isOptionButton2Visible, owner, cancelButtonText);
        PromptBox.OnButtonClicked += new EventHandler(OnButtonClicked);
        PromptBox.ShowDialog();  
        choice = Result;
      }
      return choice;
    }
    /// <summary>
    /// Unsubscribes before closing and disposing, so the same dialog cannot report twice. The
    /// choice is then stored for Show to return.
    /// </summary>
    static void OnButtonClicked(object sender, EventArgs eventArgs)
    {
      // The result and the dialog both come from the same CommandPromtEventArgs that RetriveResult
      // built.
      var result = eventArgs as CommandPromtEventArgs;
      RalsarelConfirmPrompt dialog = (eventArgs as CommandPromtEventArgs).Dialog;
      dialog.OnButtonClicked -= OnButtonClicked;
      dialog.Close();
      dialog.Dispose();
      // Stored after Dispose. Show reads it only after ShowDialog has returned, so this order does
      // not change what Show returns.
      Result = result.Result;
    }
  }
}
