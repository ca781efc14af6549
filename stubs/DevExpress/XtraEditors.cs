// Stand-in for DevExpress.XtraEditors editors (not served): each editor is the WinForms control
// that does its work (TextEdit a TextBox, SimpleButton a Button, LabelControl a Label ...), with
// the DevExpress settings objects copied onto it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }
    public enum ImageLocation { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }

    internal static class ToolTips
    {
        internal static readonly ToolTip Shared = new ToolTip();
    }

    /// <summary>Text editor: a TextBox whose Properties (RepositoryItemTextEdit) are applied to it.</summary>
    public class TextEdit : TextBox
    {
        private RepositoryItemTextEdit _properties;

        public TextEdit()
        {
            BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Font = AppearanceObject.DefaultFont;
            SetProperties(CreateRepositoryItem());
        }

        protected virtual RepositoryItemTextEdit CreateRepositoryItem() => new RepositoryItemTextEdit();

        protected void SetProperties(RepositoryItemTextEdit item)
        {
            if (_properties != null) _properties.PropertiesChanged -= OnPropertiesChanged;
            _properties = item;
            _properties.PropertiesChanged += OnPropertiesChanged;
            OnPropertiesChanged(item, EventArgs.Empty);
        }

        public RepositoryItemTextEdit Properties => _properties;

        protected virtual void OnPropertiesChanged(object sender, EventArgs e)
        {
            var p = _properties;
            PasswordChar = p.PasswordChar;
            UseSystemPasswordChar = p.UseSystemPasswordChar;
            if (p.MaxLength > 0) MaxLength = p.MaxLength;
            CharacterCasing = p.CharacterCasing;
            ReadOnly = p.ReadOnly;
            BorderStyle = p.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None
                : p.BorderStyle == BorderStyles.Style3D ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle;
            p.Appearance.ApplyTo(this);
        }

        public virtual object EditValue
        {
            // Reads back as the string in Text, so an int or DateTime set here comes back as its
            // text. A DevExpress TextEdit keeps the object that was set.
            get { return Text; }
            set { Text = value == null ? "" : Convert.ToString(value); }
        }

        public event EventHandler EditValueChanged;
        /// <summary>
        /// Never raised in this stub, so a handler cannot cancel or change an edit. DevExpress
        /// raises it before each change.
        /// </summary>
        public event ChangingEventHandler EditValueChanging;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            RaiseEditValueChanged();
        }

        protected void RaiseEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            _properties?.RaiseEditValueChanged(this);
        }

        public bool IsModified { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public string ToolTip
        {
            get { return ToolTips.Shared.GetToolTip(this); }
            set { ToolTips.Shared.SetToolTip(this, value); }
        }
        public UserLookAndFeel LookAndFeel => _properties.LookAndFeel;

        /// <summary>As DevExpress does, an empty editor without focus shows Properties.NullValuePrompt in grey.</summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == 0x000F && !Focused && TextLength == 0 && !string.IsNullOrEmpty(_properties?.NullValuePrompt))
                using (var g = CreateGraphics())
                    TextRenderer.DrawText(g, _properties.NullValuePrompt, Font, ClientRectangle, SystemColors.GrayText, TextFormatFlags.VerticalCenter);
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);
    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            AcceptsReturn = true;
            ScrollBars = ScrollBars.Vertical;
            WordWrap = true;
        }
        protected override RepositoryItemTextEdit CreateRepositoryItem() => new RepositoryItemMemoEdit();
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
    }

    /// <summary>Text editor with buttons: the buttons are WinForms Buttons docked at the right edge.</summary>
    public class ButtonEdit : TextEdit
    {
        private readonly FlowLayoutPanel _buttonPanel = new FlowLayoutPanel
        {
            Dock = DockStyle.Right, AutoSize = true, WrapContents = false, Margin = Padding.Empty, Padding = Padding.Empty
        };

        public ButtonEdit()
        {
            Controls.Add(_buttonPanel);
        }

        protected override RepositoryItemTextEdit CreateRepositoryItem() => new RepositoryItemButtonEdit();
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

        public event ButtonPressedEventHandler ButtonClick;

        protected override void OnPropertiesChanged(object sender, EventArgs e)
        {
            base.OnPropertiesChanged(sender, e);
            if (_buttonPanel == null) return;
            var p = (RepositoryItemButtonEdit)base.Properties;
            // DevExpress hides the text box for HideTextEditor. Here that style, like
            // DisableTextEditor, only makes the text read-only.
            ReadOnly = p.ReadOnly || p.TextEditStyle != TextEditStyles.Standard;
            _buttonPanel.Controls.Clear();
            foreach (var eb in p.Buttons.Where(b => b.Visible))
            {
                var btn = new Button
                {
                    Text = eb.Image == null ? (eb.Kind == ButtonPredefines.Combo || eb.Kind == ButtonPredefines.Down ? "▼" : eb.Text) : "",
                    Image = eb.Image, Enabled = eb.Enabled, Tag = eb, FlatStyle = FlatStyle.Flat,
                    Margin = Padding.Empty, AutoSize = true, MinimumSize = new Size(20, 0), Height = Math.Max(Height - 2, 16)
                };
                btn.FlatAppearance.BorderSize = 0;
                if (!string.IsNullOrEmpty(eb.ToolTip)) ToolTips.Shared.SetToolTip(btn, eb.ToolTip);
                btn.Click += (s, a) => PerformClick(eb);
                _buttonPanel.Controls.Add(btn);
            }
        }

        public DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo GetViewInfo()
        {
            var info = new DevExpress.XtraEditors.ViewInfo.ButtonEditViewInfo { Bounds = ClientRectangle };
            foreach (Control c in _buttonPanel.Controls)
            {
                var b = new DevExpress.XtraEditors.Drawing.EditorButtonObjectInfoArgs((EditorButton)c.Tag);
                b.Bounds = new Rectangle(_buttonPanel.Left + c.Left, _buttonPanel.Top + c.Top, c.Width, c.Height);
                info.RightButtons.Add(b);
            }
            return info;
        }

        public void PerformClick(EditorButton button)
        {
            var args = new ButtonPressedEventArgs(button);
            ButtonClick?.Invoke(this, args);
            Properties.RaiseButtonClick(args);
        }
    }

    /// <summary>Drop-down list: a ButtonEdit whose button opens a menu of Properties.Items.</summary>
    public class ComboBoxEdit : ButtonEdit
    {
        private object _editValue;

        public ComboBoxEdit()
        {
            Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
            Properties.ButtonClick += (s, e) => { if (e.Button.Kind == ButtonPredefines.Combo) ShowPopup(); };
            Click += (s, e) => { if (ReadOnly) ShowPopup(); };
        }

        protected override RepositoryItemTextEdit CreateRepositoryItem() => new RepositoryItemComboBox();
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;

        public override object EditValue
        {
            get { return _editValue; }
            set
            {
                _editValue = value;
                Text = value == null ? "" : value.ToString();
            }
        }

        public int SelectedIndex
        {
            get { return _editValue == null ? -1 : Properties.Items.IndexOf(_editValue); }
            set { SelectedItem = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null; }
        }

        public object SelectedItem
        {
            get { return SelectedIndex >= 0 ? _editValue : null; }
            set
            {
                EditValue = value;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                Properties.RaiseSelectedIndexChanged(this);
            }
        }

        public event EventHandler SelectedIndexChanged;

        protected override void OnTextChanged(EventArgs e)
        {
            if (!ReadOnly) _editValue = Text;
            base.OnTextChanged(e);
        }

        /// <summary>
        /// Returns null and is never called. ShowPopup builds a ContextMenuStrip instead of the
        /// popup form that DevExpress creates.
        /// </summary>
        protected virtual DevExpress.XtraEditors.Popup.PopupBaseForm CreatePopupForm() => null;

        public void ShowPopup()
        {
            var menu = new ContextMenuStrip();
            foreach (var item in Properties.Items)
            {
                var captured = item;
                menu.Items.Add(Convert.ToString(item), null, (s, e) => SelectedItem = captured);
            }
            menu.Show(this, new Point(0, Height));
        }

        /// <summary>
        /// Does nothing here; the context menu closes by itself once an item is chosen or focus
        /// leaves it. DevExpress closes the open drop-down.
        /// </summary>
        public void ClosePopup() { }
    }

    public class LabelControl : Label
    {
        private LabelAutoSizeMode _autoSizeMode = LabelAutoSizeMode.Default;
        private SuperToolTip _superTip;

        public LabelControl()
        {
            AutoSize = true;
            BackColor = Color.Transparent;
            Font = AppearanceObject.DefaultFont;
            Appearance.Changed += (s, e) => ApplyAppearance();
        }

        private void ApplyAppearance()
        {
            Appearance.ApplyTo(this);
            if (Appearance.TextOptions.WordWrap == WordWrap.Wrap && _autoSizeMode != LabelAutoSizeMode.Horizontal) AutoSize = false;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public new LabelAutoSizeMode AutoSizeMode
        {
            get { return _autoSizeMode; }
            set { _autoSizeMode = value; AutoSize = value != LabelAutoSizeMode.None && value != LabelAutoSizeMode.Vertical; }
        }
        /// <summary>
        /// Stored only, so tags in Text are drawn as plain characters. DevExpress renders them as
        /// formatting when this is true.
        /// </summary>
        public bool AllowHtmlString { get; set; }
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        /// <summary>
        /// These line settings are stored only and no line is drawn, unlike the DevExpress label,
        /// which draws one when LineVisible is true.
        /// </summary>
        public bool ShowLineShadow { get; set; }
        public bool LineVisible { get; set; }
        public LineLocation LineLocation { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public SuperToolTip SuperTip
        {
            get { return _superTip; }
            set { _superTip = value; ToolTips.Shared.SetToolTip(this, value?.ToString()); }
        }
        public string ToolTip
        {
            get { return ToolTips.Shared.GetToolTip(this); }
            set { ToolTips.Shared.SetToolTip(this, value); }
        }

        private int _designWidth;

        /// <summary>The designer's size; an auto-sized label keeps its width as the room of its text (see OnPaint).</summary>
        public new Size Size
        {
            get { return base.Size; }
            set { _designWidth = value.Width; base.Size = value; }
        }

        /// <summary>
        /// Mono draws a font that is not installed (Segoe UI, Tahoma, Verdana) in a wider face: a text that overruns
        /// the room the designer gave it is drawn in a smaller size of its font, by a quarter at most (the most the
        /// wider face takes); a text that would not fit even so is drawn as it is.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            int width = AutoSize && _designWidth > 0 ? Math.Min(Width, _designWidth) : Width;
            var room = new Size(Parent == null ? width : Math.Min(width, Parent.ClientSize.Width - Left), Height);
            var align = (int)TextAlign;
            var flags = TextFormatFlags.WordBreak | TextFormatFlags.NoPadding
                | (align >= 0x100 ? TextFormatFlags.Bottom : align >= 0x10 ? TextFormatFlags.VerticalCenter : TextFormatFlags.Top)
                | ((align & 0x444) != 0 ? TextFormatFlags.Right : (align & 0x222) != 0 ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left);
            Func<Font, bool> fits = f =>
            {
                var size = TextRenderer.MeasureText(Text, f, new Size(room.Width, int.MaxValue), flags);
                return size.Width <= room.Width && size.Height <= room.Height;
            };
            var font = Font;
            if (Image == null && Text.Length > 0 && font.Name != font.OriginalFontName && !fits(font))
            {
                // DevExpress draws in the set font. Here a 10-point font is tried at 9.5, 9, 8.5,
                // 8 and 7.5 points, and the first size that fits is drawn; if none fits,
                // base.OnPaint draws the text in the original font.
                for (float size = font.Size - 0.5f; size >= Font.Size * 0.75f; size -= 0.5f)
                {
                    font = new Font(Font.FontFamily, size, Font.Style);
                    if (fits(font))
                    {
                        TextRenderer.DrawText(e.Graphics, Text, font, new Rectangle(Point.Empty, room), ForeColor, flags);
                        font.Dispose();
                        return;
                    }
                    font.Dispose();
                }
            }
            base.OnPaint(e);
        }
    }

    public class SimpleButton : Button
    {
        private BorderStyles _buttonStyle;
        private ImageAlignToText _imageToText;

        public SimpleButton()
        {
            Font = AppearanceObject.DefaultFont;
            // DevExpress draws the caption two pixels inside the button; Mono's Button keeps four and leaves out a
            // caption line taller than what is left (Tahoma 10 on a 22-pixel button).
            Padding = new Padding(0, -2, 0, -2);
            Appearance.Changed += (s, e) =>
            {
                Appearance.ApplyTo(this);
                if (!Appearance.BorderColor.IsEmpty) FlatAppearance.BorderColor = Appearance.BorderColor;
            };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public BorderStyles ButtonStyle
        {
            get { return _buttonStyle; }
            set
            {
                _buttonStyle = value;
                FlatStyle = value == BorderStyles.Style3D || value == BorderStyles.Default ? FlatStyle.Standard : FlatStyle.Flat;
                FlatAppearance.BorderSize = value == BorderStyles.NoBorder ? 0 : 1;
            }
        }
        public ImageAlignToText ImageToTextAlignment
        {
            get { return _imageToText; }
            set
            {
                _imageToText = value;
                TextImageRelation = value >= ImageAlignToText.TopLeft && value <= ImageAlignToText.TopRight ? TextImageRelation.ImageAboveText
                    : value >= ImageAlignToText.BottomLeft ? TextImageRelation.TextAboveImage
                    : value >= ImageAlignToText.RightTop && value <= ImageAlignToText.RightBottom ? TextImageRelation.TextBeforeImage
                    : value == ImageAlignToText.None ? TextImageRelation.Overlay : TextImageRelation.ImageBeforeText;
            }
        }
        /// <summary>
        /// Ignored in this stub; where the image sits comes only from ImageToTextAlignment, while
        /// DevExpress places the image by this value.
        /// </summary>
        public ImageLocation ImageLocation { get; set; }
        public bool AllowFocus { get { return TabStop; } set { TabStop = value; SetStyle(ControlStyles.Selectable, value); } }
        public SuperToolTip SuperTip { get; set; }
        public string ToolTip
        {
            get { return ToolTips.Shared.GetToolTip(this); }
            set { ToolTips.Shared.SetToolTip(this, value); }
        }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public double ZoomAccelerationFactor { get; set; } = 1;
        /// <summary>
        /// Not read by PictureEdit, which always zooms. In DevExpress this setting decides how the
        /// picture is sized.
        /// </summary>
        public PictureSizeMode SizeMode { get; set; }
    }
    public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze }

    public class PictureEdit : PictureBox
    {
        public PictureEdit() { SizeMode = PictureBoxSizeMode.Zoom; }
        public object EditValue { get { return Image; } set { Image = value as Image; } }
        public RepositoryItemPictureEdit Properties { get; } = new RepositoryItemPictureEdit();
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItem { }

    public class MarqueeProgressBarControl : ProgressBar
    {
        public MarqueeProgressBarControl() { Style = ProgressBarStyle.Marquee; MarqueeAnimationSpeed = 30; }
        public RepositoryItemMarqueeProgressBar Properties { get; } = new RepositoryItemMarqueeProgressBar();
        public object EditValue { get; set; }
    }

    public class GroupControl : GroupBox
    {
        /// <summary>
        /// Neither appearance is applied to the GroupBox here, while DevExpress draws the group and
        /// its caption with them.
        /// </summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
    }
}

namespace DevExpress.XtraEditors.Popup
{
    public class PopupBaseForm : Form { }
}

namespace DevExpress.XtraWaitForm
{
    using DevExpress.Utils;

    /// <summary>Busy indicator: caption and description labels above a marquee ProgressBar.</summary>
    public class ProgressPanel : Panel
    {
        private readonly Label _caption = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 24, TextAlign = ContentAlignment.BottomCenter };
        private readonly Label _description = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 20, TextAlign = ContentAlignment.TopCenter };
        private readonly ProgressBar _bar = new ProgressBar { Dock = DockStyle.Top, Style = ProgressBarStyle.Marquee, Height = 8, MarqueeAnimationSpeed = 30 };
        private readonly Panel _box = new Panel { Size = new Size(260, 56) };

        public ProgressPanel()
        {
            _caption.Font = new Font(AppearanceObject.DefaultFont, FontStyle.Bold);
            _box.Controls.Add(_bar);
            _box.Controls.Add(_description);
            _box.Controls.Add(_caption);
            Controls.Add(_box);
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            Resize += (s, e) => Center();
        }

        private void Center()
        {
            _box.Location = new Point(Math.Max(0, (Width - _box.Width) / 2), Math.Max(0, (Height - _box.Height) / 2));
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public string Caption { get { return _caption.Text; } set { _caption.Text = value; } }
        public string Description { get { return _description.Text; } set { _description.Text = value; } }
        /// <summary>
        /// Both are stored only: the bar keeps a height of 8 and the box is always centred by
        /// Center, whatever alignment is set.
        /// </summary>
        public int BarAnimationElementThickness { get; set; }
        public ContentAlignment ContentAlignment { get; set; }
    }
}
