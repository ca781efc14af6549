/*
 * Drop-down list editor whose items are RalsarelComboBoxItem objects loaded through Bind. A
 * selection is read or set either as a whole item (SeciliSatir) or by integer Key (SeciliKey), and
 * both go through EditValue. Bind fills the editor's item collection and also keeps the sequence
 * in _data, which the SeciliKey setter searches, so Bind has to run before a key is assigned.
 * ComboboxSize resizes the editor from a width-x-height string fetched by key through
 * Helper.GetObject. CustomPopupBaseSizeableFormPainter draws a "Temizle" label in the clear-button
 * area of a CustomPopupForm, the popup type this editor creates. RepositoryItemCustomEdit adds the
 * editor to the DevExpress editor registry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Registrator;
using RALSAREL.Presentation.Controls.BaseControls;
using RALSAREL.Presentation.Resources;

namespace RALSAREL.Presentation.Controls.Components
{
    [ToolboxItem(true)]
    public class RalsarelComboBox : ComboBoxEdit
    {
        bool showCloseButton;
        bool showClearButton;

        /// <summary>
        /// The painter below casts the popup to CustomPopupForm, so it relies on this override.
        /// </summary>
        protected override DevExpress.XtraEditors.Popup.PopupBaseForm CreatePopupForm()
        {
            return new CustomPopupForm(this);
        }

        [DefaultValue(false)]
        public bool ShowClearButton
        {
            get { return showClearButton; }
            set
            {
                if (showClearButton != value)
                {
                    showClearButton = value;
                }
            }
        }

        private IEnumerable<RalsarelComboBoxItem> _data;

        /// <summary>
        /// Seçilen satır
        /// </summary>
        public RalsarelComboBoxItem SeciliSatir
        {
            // Null when nothing is selected or when EditValue holds something other than a
            // RalsarelComboBoxItem.
            get { return EditValue as RalsarelComboBoxItem; }
            set { EditValue = value; }
        }


        /// <summary>
        /// Seçilen değerin sadece Key ini döndürür.
        /// </summary>
        public int SeciliKey
        {
            // 0 means nothing is selected or EditValue is not an RalsarelComboBoxItem, so it cannot be
            // told apart from an item whose Key is 0.
            get { return (EditValue as RalsarelComboBoxItem)?.Key ?? 0; }
            // Picks the first bound item with the given Key, so items with a duplicate key cannot
            // be reached this way. If Bind has not run or no key matches, EditValue becomes null
            // and the selection is cleared.
            set { EditValue = _data?.FirstOrDefault(x => x.Key == value); }
        }

        #region ComboboxSize 

        private RalsarelTextBoxSize _comboboxSize = RalsarelTextBoxSize.Medium;

        [System.ComponentModel.DefaultValue(RalsarelTextBoxSize.Medium)]
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public RalsarelTextBoxSize ComboboxSize
        {
            get
            {
                return _comboboxSize;
            }
            set
            {
                // Resizes before the value is stored; a size with no case in the switch leaves
                // Width and Height unchanged.
                SetTextBoxSize(value);
                _comboboxSize = value;
            }
        }


        void SetTextBoxSize(RalsarelTextBoxSize value)
        {
            switch (value)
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
                // ExtraSmall reads the same resource key as Small, so both give the same size.
                case RalsarelTextBoxSize.ExtraSmall:
                    SetSize(Helper.GetObject<string>("TextBoxSizeSmall"));
                    break;

                default:
                    break;
            }
        }


        void SetSize(string size)
        {
            // Expects width, then 'x', then height: "200x30" splits into width 200 and height 30.
            // A string without an 'x' throws on the index 1 access, and a non-numeric part throws
            // in Convert.ToInt32.
            string[] size2 = size.Split('x');

            int height = Convert.ToInt32(size2[1]);
            int width = Convert.ToInt32(size2[0]);

            Height = height;
            Width = width;
        }
        #endregion

        public RalsarelComboBox()
        {
            // Users can only pick from the list; typed text is not accepted.
            Properties.TextEditStyle = TextEditStyles.DisableTextEditor;

            // NullText is what shows while EditValue is null. It is filled from the "Seciniz"
            // resource only when nothing has set it already.
            if (Properties.NullText == null)
            {
                Properties.NullText = Helper.GetObject<string>("Seciniz");
            }

            EditValue = null;
        }

        public void Bind(IEnumerable data)
        {
            // Null input returns at once, leaving the current items and _data unchanged.
            if (data == null)
            {
                return;
            }

            var items = Properties.Items;
            // Clearing and filling happen inside BeginUpdate. EndUpdate sits in finally, so the
            // collection leaves update mode even when filling throws.
            items.BeginUpdate();
            items.Clear();
            try
            {
                // Reuses an object[] as it is; any other sequence is copied once so it is
                // enumerated a single time.
                var array = data as object[] ?? data.Cast<object>().ToArray();
                // Cast is lazy, so an element that is not an RalsarelComboBoxItem throws only when the
                // SeciliKey setter enumerates _data, not here.
                _data = array.Cast<RalsarelComboBoxItem>();
                items.AddRange(array.ToArray<object>());
            }
            catch (Exception)
            {
            }
            finally
            {
                items.EndUpdate();
            }
        }

        /// <summary>
        /// Sealed so no subclass can override it. The constructor assigns EditValue, and sealing
        /// keeps that virtual call from reaching a derived override before the derived constructor
        /// has run.
        /// </summary>
        public sealed override object EditValue { get => base.EditValue; set => base.EditValue = value; }

        protected override void Dispose(bool disposing)
        {
            var items = Properties.Items;
            items.BeginUpdate();
            items.Clear();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Item type of the list: Key is the number SeciliKey matches on, Name is returned by ToString
    /// and serves as the display text, and DataObject carries any attached object.
    /// </summary>
    public class RalsarelComboBoxItem
    {
        public string Name { get; set; }
        public int Key { get; set; }
        public object DataObject { get; set; }

        public RalsarelComboBoxItem()
        {
        }

        public RalsarelComboBoxItem(int key, string name, object dataObject=null)
        {
            Key = key;
            Name = name;
            DataObject = dataObject;

        }

        public override string ToString()
        {
            return Name;
        }


    }

    public class CustomPopupBaseSizeableFormPainter : PopupBaseSizeableFormPainter
    {
        public CustomPopupBaseSizeableFormPainter() : base()
        { }
        /// <summary>
        /// Draws the standard size bar first, then the clear label on top of it. The label uses the
        /// hot-track state, appearance and rectangle held by the CustomPopupForm.
        /// </summary>
        protected override void DrawSizeBar(PopupFormGraphicsInfoArgs info)
        {
            base.DrawSizeBar(info);
            CustomPopupForm pop = info.ViewInfo.Form as CustomPopupForm;
            DrawClear(pop.IsHotTrackClearButton, pop.Appearance, info.Cache, pop.ClearButtonRectangle);
        }

        protected void DrawClear(bool isHot, DevExpress.Utils.AppearanceObject app, DevExpress.Utils.Drawing.GraphicsCache cache, System.Drawing.Rectangle rect)
        {
            // An empty rectangle means there is no clear button to draw.
            if (rect.IsEmpty) return;
            System.Drawing.Brush brush = app.GetForeBrush(cache);
            DevExpress.Skins.SkinElementInfo info;
            System.Drawing.StringFormat format;
            // Paints the active skin's highlighted-item element as the background, then draws
            // centered "Temizle" text in the look and feel's hot-track color.
            info = new DevExpress.Skins.SkinElementInfo(DevExpress.Skins.CommonSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveLookAndFeel)[DevExpress.Skins.CommonSkins.SkinHighlightedItem], rect);
            brush = new System.Drawing.SolidBrush(DevExpress.LookAndFeel.LookAndFeelHelper.GetSystemColor(DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveLookAndFeel, System.Drawing.SystemColors.HotTrack));
            DevExpress.Utils.Drawing.ObjectPainter.DrawObject(cache, DevExpress.Skins.SkinElementPainter.Default, info);
            format = new System.Drawing.StringFormat();
            format.Alignment = System.Drawing.StringAlignment.Center;
            cache.DrawString("Temizle", app.Font, brush, rect, format);
        }
    }

    [UserRepositoryItem("RegisterCustomEdit")]
    public class RepositoryItemCustomEdit : RepositoryItemComboBox
    {
        public const string CustomEditName = "CustomEdit";
        /// <summary>
        /// The static constructor runs once, before the type is first used, so the editor is
        /// registered before any instance exists.
        /// </summary>
        static RepositoryItemCustomEdit()
        {
            RegisterCustomEdit();
        }
        public RepositoryItemCustomEdit() { }
        public override string EditorTypeName { get { return CustomEditName; } }

        public static void RegisterCustomEdit()
        {
            System.Drawing.Image img = null;
            // Links the name CustomEdit to RalsarelComboBox and this repository item, with
            // combo-box view info and a button-edit painter. EditorTypeName returns the same name,
            // which ties the repository item to this entry.
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(CustomEditName, typeof(RalsarelComboBox), typeof(RepositoryItemCustomEdit),
                typeof(DevExpress.XtraEditors.ViewInfo.ComboBoxViewInfo), new DevExpress.XtraEditors.Drawing.ButtonEditPainter(), true, img));
        }
    }
}
