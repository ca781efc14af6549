// Stand-in for DevExpress.Utils (DevExpress WinForms, not served): appearance settings, tooltips,
// image lists and transitions, handed on to the plain WinForms properties of the owning control.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum FormatType { None, Numeric, DateTime, Custom }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
        public IFormatProvider Format { get; set; }

        public string GetDisplayText(object value)
        {
            if (value == null) return "";
            if (FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString) && value is IFormattable f)
                return f.ToString(FormatString, Format);
            return value.ToString();
        }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
    }

    public class TextOptions
    {
        private readonly AppearanceObject _owner;
        private HorzAlignment _h;
        private VertAlignment _v;
        public TextOptions(AppearanceObject owner) { _owner = owner; }
        public HorzAlignment HAlignment { get { return _h; } set { _h = value; _owner?.OnChanged(); } }
        public VertAlignment VAlignment { get { return _v; } set { _v = value; _owner?.OnChanged(); } }
        public WordWrap WordWrap { get; set; }
        public Trimming Trimming { get; set; }
    }

    /// <summary>Colours and font of a control; Changed lets the owner copy them to itself.</summary>
    public class AppearanceObject
    {
        public static Font DefaultFont { get; set; } = Control.DefaultFont;

        private Color _backColor = Color.Empty, _backColor2 = Color.Empty, _foreColor = Color.Empty, _borderColor = Color.Empty;
        private Font _font;

        public AppearanceObject() { TextOptions = new TextOptions(this); }

        public event EventHandler Changed;
        internal void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; }
        /// <summary>
        /// Setting a colour or the font leaves the matching Options flag false here, whereas
        /// DevExpress turns the Use flag on when the value is set.
        /// </summary>
        public Color BackColor { get { return _backColor; } set { _backColor = value; OnChanged(); } }
        public Color BackColor2 { get { return _backColor2; } set { _backColor2 = value; OnChanged(); } }
        public Color ForeColor { get { return _foreColor; } set { _foreColor = value; OnChanged(); } }
        public Color BorderColor { get { return _borderColor; } set { _borderColor = value; OnChanged(); } }
        public Font Font { get { return _font ?? DefaultFont; } set { _font = value; OnChanged(); } }
        public Image Image { get; set; }
        internal bool HasFont => _font != null;

        /// <summary>Copies the set colours, font and alignment to a WinForms control.</summary>
        public void ApplyTo(Control c)
        {
            if (c == null) return;
            if (!_backColor.IsEmpty)
            {
                try { c.BackColor = _backColor; } catch (ArgumentException) { }
            }
            if (!_foreColor.IsEmpty) c.ForeColor = _foreColor;
            if (_font != null) c.Font = _font;
            var align = ToContentAlignment(TextOptions.HAlignment, TextOptions.VAlignment);
            if (c is Label l && align.HasValue) l.TextAlign = align.Value;
            if (c is ButtonBase b && align.HasValue) b.TextAlign = align.Value;
            if (c is TextBox t && TextOptions.HAlignment != HorzAlignment.Default)
                t.TextAlign = TextOptions.HAlignment == HorzAlignment.Far ? HorizontalAlignment.Right
                    : TextOptions.HAlignment == HorzAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
        }

        internal static ContentAlignment? ToContentAlignment(HorzAlignment h, VertAlignment v)
        {
            if (h == HorzAlignment.Default && v == VertAlignment.Default) return null;
            int col = h == HorzAlignment.Near ? 0 : h == HorzAlignment.Far ? 2 : 1;
            int row = v == VertAlignment.Top ? 0 : v == VertAlignment.Bottom ? 2 : 1;
            if (h == HorzAlignment.Default) col = 0;
            var all = new[,] {
                { ContentAlignment.TopLeft, ContentAlignment.TopCenter, ContentAlignment.TopRight },
                { ContentAlignment.MiddleLeft, ContentAlignment.MiddleCenter, ContentAlignment.MiddleRight },
                { ContentAlignment.BottomLeft, ContentAlignment.BottomCenter, ContentAlignment.BottomRight } };
            return all[row, col];
        }
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    public class ToolTipItem
    {
        public string Text { get; set; } = "";
    }

    public class SuperToolTipSetupArgs
    {
        public ToolTipItem Title { get; } = new ToolTipItem();
        public ToolTipItem Contents { get; } = new ToolTipItem();
    }

    /// <summary>A tooltip; its text is shown through a WinForms ToolTip by the control that holds it.</summary>
    public class SuperToolTip
    {
        public DefaultBoolean AllowHtmlText { get; set; }
        public List<ToolTipItem> Items { get; } = new List<ToolTipItem>();
        public void Setup(SuperToolTipSetupArgs args)
        {
            Items.Clear();
            if (!string.IsNullOrEmpty(args.Title.Text)) Items.Add(args.Title);
            Items.Add(args.Contents);
        }
        public override string ToString() => string.Join(Environment.NewLine, Items.ConvertAll(i => i.Text));
    }

    public class ImageCollection : Component
    {
        public ImageCollection() { }
        public ImageCollection(IContainer container) { container?.Add(this); }
        public List<Image> Images { get; } = new List<Image>();
        public Size ImageSize { get; set; } = new Size(16, 16);
    }
}

namespace DevExpress.Utils.Controls
{
    public enum SnapMode { None, OwnerControl, All }
}

namespace DevExpress.Utils.Animation
{
    public class Transition
    {
        public Control Control { get; set; }
        public FadeTransition TransitionType { get; set; }
        public DefaultBoolean ShowWaitingIndicator { get; set; }
    }

    public class FadeTransition { }

    /// <summary>Animated page changes; the stand-in changes the page at once.</summary>
    public class TransitionManager : Component
    {
        public TransitionManager() { }
        public TransitionManager(IContainer container) { container?.Add(this); }
        public int FrameInterval { get; set; }
        public bool IsTransition { get; private set; }
        public List<Transition> Transitions { get; } = new List<Transition>();
        /// <summary>
        /// Both calls are empty, so the page changes at once with no fade and IsTransition stays
        /// false; DevExpress instead captures the control and animates the change.
        /// </summary>
        public void StartTransition(Control control) { }
        public void EndTransition() { }
    }
}
