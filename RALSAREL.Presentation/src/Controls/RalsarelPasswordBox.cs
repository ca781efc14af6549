/*
 * A Panel holding a DevExpress TextEdit that masks its text, plus a small flat eye button that
 * shows the text only while it is held down. MouseDown on the button clears the password
 * character; MouseUp or MouseLeave puts the bullet back. Each size change moves and resizes the
 * button, then sets the panel height to the text box height. TextAsycControl moves access to the
 * inner text onto the UI thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace RALSAREL.Presentation.Controls.Components
{
    [Browsable(true)]
    [EditorBrowsable(EditorBrowsableState.Always)]
    [ToolboxItem(true)]
    public class RalsarelPasswordBox: Panel
    {
        const char PASSWORD_CHAR = '•';

        public TextEdit TextBox { get { return _textBox; } }
        public Button Button { get { return _button; } }

        /// <summary>
        /// Write-only switch: '\0' turns masking off and PASSWORD_CHAR turns it back on.
        /// </summary>
        private bool _showPassword
        {
            set {
                if (value)
                    _textBox.Properties.PasswordChar = '\0';
                else
                    _textBox.Properties.PasswordChar = PASSWORD_CHAR;
            }
        }

        private TextEdit _textBox = new TextEdit();
        private Button _button = new Button();



        public RalsarelPasswordBox()
        {

            _textBox.Properties.PasswordChar = PASSWORD_CHAR;
            _textBox.Properties.AutoHeight = false;
            this.Controls.Add(_textBox);
            this.Size = new Size(90, 23);
            _textBox.Dock = DockStyle.Fill;

            this.Controls.Add(_button);
            this.BackColor = Color.Transparent;
            // The handler is attached after the first Size assignment, so the constructor calls
            // SetButtonLocationAndSize itself further down.
            this.SizeChanged += OnSizeChanged;
            this.Controls.Add(_button);
            this.Controls.Add(_textBox);
            this.ForeColor = Color.Black;
            this.Location = new Point(3, 0);
            this.Name = "panel";
            this.TabIndex = 4;
            _button.MouseDown += ButtonOnClick;
            _button.MouseLeave += ButtonOnMouseLeave;
            _button.MouseUp += ButtonOnMouseLeave;

            _button.BackgroundImageLayout = ImageLayout.Zoom;
            _button.FlatAppearance.BorderSize = 0;
            _button.FlatStyle = FlatStyle.Flat;
            _button.ForeColor = Color.Black;
            _button.Anchor = AnchorStyles.Right;
            _button.Size = new Size(21, 21);
            _button.TabIndex = 5;
            _button.TabStop = false;
            _button.UseVisualStyleBackColor = false;
            // The button copies the text box background colour once; later changes to
            // TextBox.BackColor are not followed.
            _button.BackColor = TextBox.BackColor;
            _button.BackgroundImage = (Image)RALSAREL.Presentation.Resources.Helper.GetObject<Bitmap>("PasswordEyeImage");
            SetButtonLocationAndSize();
            _button.BringToFront();
            // OnDisposed removes every handler the constructor attached, including itself.
            this.Disposed += this.OnDisposed;
         }


        public bool FocusPassword()
        {
            return _textBox.Focus();
        }

        private void OnDisposed(object sender, EventArgs e)
        {
            this.SizeChanged -= OnSizeChanged;
            _button.MouseDown -= ButtonOnClick;
            _button.MouseLeave -= ButtonOnMouseLeave;
            _button.MouseUp -= ButtonOnMouseLeave;
            this.Disposed -= this.OnDisposed;
            base.Dispose();
        }

        private void ButtonOnMouseLeave(object sender, EventArgs eventArgs)
        {
            _showPassword = false;
        }

        private void ButtonOnClick(object sender, EventArgs eventArgs)
        {
            _showPassword = true;
        }


        private void OnSizeChanged(object sender, EventArgs eventArgs)
        {
            SetButtonLocationAndSize();
        }

        private void SetButtonLocationAndSize()
        {
            // Below 38 pixels the button is a square inset by 4: at 90x23 it is 15x15 at (71, 4).
            // From 38 up it is a fixed 30x30, 4 pixels from the right and centred vertically: at
            // 90x40 it sits at (56, 5).
            if (this.Height < 38) {
                _button.Height = this.Height - 8;
                _button.Width = this.Height - 8;
                _button.Location = new Point(this.Width - ( this.Height - 4 ), 4);
            } else {
                _button.Height = 30;
                _button.Width = 30;
                _button.Location = new Point(this.Width - 34, (this.Height - 30) / 2);
            }
            // The inner box fills the panel, so this usually keeps the height; a different height
            // raises SizeChanged and runs this method again.
            this.Height = TextBox.Height;

        }

        public String TextAsycControl
        {
            get
            {
                // Same marshalling as the memo box, but it reads and writes the inner TextEdit's
                // text, not the panel's.
                if (this.InvokeRequired)
                {
                    String value = "";
                    this.Invoke(new Action(() =>
                    {
                        value = TextBox.Text;
                        return;
                    }));
                    return value;
                }
                return TextBox.Text;
            }
            set
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        TextBox.Text = value;
                        return;
                    }));
                    return;
                }
                TextBox.Text = value;
            }

        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
           this.ResumeLayout(false);

        }
    }


}
