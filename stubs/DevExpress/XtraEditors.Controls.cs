// Stand-in for DevExpress.XtraEditors.Controls and .Repository (not served): editor buttons and
// the settings objects (RepositoryItem*) that DevExpress editors and grid columns share.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum ButtonPredefines { Ellipsis, Glyph, Close, Right, Left, Up, Down, OK, Plus, Minus, Delete, Combo, Undo, Redo, Search, Clear }
    public enum FilterButtonShowMode { Default, Button, SmartTag }
    public enum CameraMenuItemVisibility { Auto, True, False }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, string toolTip, KeyShortcut shortcut,
            AppearanceObject appearance, AppearanceObject appearanceHovered, AppearanceObject appearancePressed,
            AppearanceObject appearanceDisabled, string superTipText, object tag, SuperToolTip superTip, bool enableImageTransparency)
        {
            // The four appearance arguments, the super tip text and enableImageTransparency are
            // not kept here. The super tip text only fills ToolTip when toolTip is empty.
            // DevExpress applies each of these to the button.
            Kind = kind; Caption = caption; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft;
            ImageLocation = imageLocation; Image = image; ToolTip = string.IsNullOrEmpty(toolTip) ? superTipText : toolTip;
            Shortcut = shortcut; Tag = tag; SuperTip = superTip;
        }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = "";
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool IsLeft { get; set; }
        public ImageLocation ImageLocation { get; set; }
        public Image Image { get; set; }
        public string ToolTip { get; set; } = "";
        public KeyShortcut Shortcut { get; set; }
        public object Tag { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public BorderStyles BorderStyle { get; set; }
        public string Text => !string.IsNullOrEmpty(Caption) ? Caption : !string.IsNullOrEmpty(ToolTip) ? ToolTip : Tag?.ToString() ?? "...";
    }

    public class EditorButtonCollection : List<EditorButton>
    {
        public event EventHandler CollectionChanged;
        public new void Add(EditorButton b) { base.Add(b); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        public new void AddRange(IEnumerable<EditorButton> b) { base.AddRange(b); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        public new void Clear() { base.Clear(); CollectionChanged?.Invoke(this, EventArgs.Empty); }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem() { }
        public ImageComboBoxItem(string description, object value, int imageIndex) { Description = description; Value = value; ImageIndex = imageIndex; }
        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; } = -1;
        public override string ToString() => Description;
    }

    public class ComboBoxItemCollection : List<object>
    {
        public event EventHandler CollectionChanged;
        public new void Add(object o) { base.Add(o); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        public new void AddRange(IEnumerable<object> o) { base.AddRange(o); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        public void AddRange(object[] o) { base.AddRange(o); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        public new void Clear() { base.Clear(); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        public new bool Remove(object o) { var r = base.Remove(o); CollectionChanged?.Invoke(this, EventArgs.Empty); return r; }
        /// <summary>
        /// Does nothing in this stub, so each Add, Remove or Clear between BeginUpdate and
        /// EndUpdate still raises CollectionChanged. DevExpress holds change notifications back
        /// until EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { CollectionChanged?.Invoke(this, EventArgs.Empty); }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    using DevExpress.XtraEditors.Controls;

    /// <summary>Editor settings; the editor that owns them copies each change to its WinForms control.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        public RepositoryItem()
        {
            Appearance.Changed += (s, e) => OnChanged();
        }
        public event EventHandler PropertiesChanged;
        protected void OnChanged() { PropertiesChanged?.Invoke(this, EventArgs.Empty); }

        private BorderStyles _borderStyle;
        private bool _readOnly;
        public string Name { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public BorderStyles BorderStyle { get { return _borderStyle; } set { _borderStyle = value; OnChanged(); } }
        public bool ReadOnly { get { return _readOnly; } set { _readOnly = value; OnChanged(); } }
        public bool AutoHeight { get; set; } = true;
        public bool AllowFocused { get; set; } = true;
        public virtual string EditorTypeName => GetType().Name.Replace("RepositoryItem", "");
        /// <summary>
        /// Suspends nothing here, so each property set during initialization still raises
        /// PropertiesChanged, and EndInit raises it once more. DevExpress holds updates back until
        /// EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { OnChanged(); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private char _passwordChar;
        private int _maxLength;
        private CharacterCasing _casing;
        private string _nullText = "";
        public char PasswordChar { get { return _passwordChar; } set { _passwordChar = value; OnChanged(); } }
        /// <summary>
        /// Unlike the other editor settings, setting this raises no PropertiesChanged. The TextEdit
        /// only picks up the value at the next change that does raise it, while DevExpress applies
        /// it at once.
        /// </summary>
        public bool UseSystemPasswordChar { get; set; }
        public int MaxLength { get { return _maxLength; } set { _maxLength = value; OnChanged(); } }
        public CharacterCasing CharacterCasing { get { return _casing; } set { _casing = value; OnChanged(); } }
        public string NullText { get { return _nullText; } set { _nullText = value; OnChanged(); } }
        public string NullValuePrompt { get; set; }
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public event EventHandler EditValueChanged;
        internal void RaiseEditValueChanged(object sender) { EditValueChanged?.Invoke(sender, EventArgs.Empty); }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;
        public bool WordWrap { get; set; } = true;
        public bool AcceptsReturn { get; set; } = true;
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles _textEditStyle;
        public RepositoryItemButtonEdit()
        {
            Buttons.CollectionChanged += (s, e) => OnChanged();
        }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public BorderStyles ButtonsStyle { get; set; }
        public TextEditStyles TextEditStyle { get { return _textEditStyle; } set { _textEditStyle = value; OnChanged(); } }
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        /// <summary>
        /// Raises ButtonPressed and then ButtonClick from one call. In DevExpress, ButtonPressed
        /// comes on mouse down and ButtonClick comes on the click.
        /// </summary>
        protected internal virtual void RaiseButtonClick(ButtonPressedEventArgs e)
        {
            ButtonPressed?.Invoke(this, e);
            ButtonClick?.Invoke(this, e);
        }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox()
        {
            Items.CollectionChanged += (s, e) => OnChanged();
        }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public int DropDownRows { get; set; } = 7;
        public event EventHandler SelectedIndexChanged;
        internal void RaiseSelectedIndexChanged(object sender) { SelectedIndexChanged?.Invoke(sender, EventArgs.Empty); }
    }

    public class RepositoryItemCollection : List<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { base.AddRange(items); }
    }
}
