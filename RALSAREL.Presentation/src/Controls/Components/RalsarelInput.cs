/*
 * A composite input that puts a caption label in the left table cell and, in the right cell's
 * panel1, one editor built for the chosen RalsarelInputType and kept in _editControl. Setting
 * InputType removes and disposes the previous editor, then creates and docks the new one. Nearly
 * every other property, event accessor, GetValue, SetValue, GetText and SetBinding switches on
 * _inputType and casts _editControl, so each acts only on the editor that exists at that moment.
 * Values set before InputType are mostly just stored; the tooltip is the exception and is
 * reapplied. UI changes go through Invoke when called off the UI thread, and SetValue is gated by
 * the permission looked up through InputAtuhenticationType.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using RALSAREL.Business.Transactions;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.Authentication;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.StaticData;
using RALSAREL.Presentation.Controls.BaseControls;
using RALSAREL.Presentation.Resources;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RALSAREL.Presentation.Controls.Components
{
	public partial class RalsarelInput : UserControl
	{
		public RalsarelInput()
		{
			InitializeComponent();
			// Running SetInputType with NaN disposes the placeholder Control from the field
			// initializer. Because NaN builds nothing, _editControl is left null, so any accessor
			// that dereferences the editor needs a real InputType first.
			this.InputType = RalsarelInputType.NaN;
			// Applies the default caption column of 65 absolute pixels, replacing the designer's
			// 58.
			SetFirstColumnType();
			// OnDisposed releases the editor according to its kind and detaches the handlers this
			// control wired.
			this.Disposed += new EventHandler(OnDisposed);
		}

		/// <summary>
		/// The editor is disposed through EditControlDisposed before the event list and this
		/// handler are released. A subclass that overrides this should call the base method to keep
		/// that teardown.
		/// </summary>
		public virtual void OnDisposed(object sender, EventArgs e)
		{
			this.KeyUp -= new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
			EditControlDisposed();
			RemoveEvents();
			tableLayoutPanel8.CellPaint -= new TableLayoutCellPaintEventHandler(tableLayoutPanel8_CellPaint);
			this.Events.Dispose(); //tamamen temizliyor siliyor diğer eventlere hata veriyor.Dikkat!
			this.Disposed -= new EventHandler(OnDisposed);
		}

		private void RemoveEvents()
		{
		}


		[DefaultValue(false)]
		public bool ComboboxShowClearButton
		{
			// Only stored. SetInputType reads it when it builds a Combobox editor, so it must be
			// set before InputType to take effect.
			set
			{
				if (comboboxShowClearButton != value)
				{
					comboboxShowClearButton = value;
				}
			}
			get { return comboboxShowClearButton; }
		}
		
		
		[DefaultValue(false)]
		public Form Owner
		{
			get { return _owner; }
			set
			{
				this._owner = value;
				SetOwner();
			}
		}

		private void SetOwner()
		{

		}

		public Form _owner = null;

		public bool IsDataSourceEmpty
		{
			// True only for a StaticComboBox editor whose DataSource is null; every other kind,
			// including StaticComboBoxKullanici, reports false.
			get
			{
				if (this._inputType == RalsarelInputType.StaticComboBox)
				{
					if ((_editControl as RalsarelStaticComboBox).DataSource == null)
						return true;
					else
						return false;
				}
				return false;
			}
		}

		/// <summary>
		/// Chooses the disposal path by the current kind. Static combo boxes have their DataSource
		/// cleared before Dispose, so the bound list is detached first; the default path skips a
		/// null editor through the null-conditional call.
		/// </summary>
		private void EditControlDisposed()
		{
			switch (_inputType)
			{
				case RalsarelInputType.Combobox:
					(this._editControl as RalsarelComboBox).Dispose();
					break;
				case RalsarelInputType.StaticComboBox:
				case RalsarelInputType.StaticComboBoxKullanici:
					(this._editControl as RalsarelStaticComboBox).DataSource = null;
					(this._editControl as RalsarelStaticComboBox).Dispose();
					break;
				default:
					this._editControl?.Dispose();
					break;
			}
		}

		/// <summary>
		/// Draws the vertical separator between table cells: for each cell outside column 1, the
		/// editor column, a one-pixel line runs down the cell's right edge. With column 0 at 65
		/// pixels, CellBounds.Right is 65 and the line is drawn at x = 64 from Top to Bottom. The
		/// colour follows _negativeStyle: grey 100,100,100 normally and white in negative style,
		/// the same as the control's own BackColor that NegativeStyleAyarla sets.
		/// </summary>
		void tableLayoutPanel8_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
		{
			//CellPaint event'ınların içerisinde hangi rect'e girerseniz girin
			//o rect'in bulunduğu panel(satır, sütun) üzerinde dolaşıyordur.

			SuspendLayout();
			if (e.Column != 1)
			{
				e.Graphics.DrawLine
					(
						new Pen(!_negativeStyle ? Color.FromArgb(100, 100, 100) : Color.FromArgb(255, 255, 255))
						, new Point(e.CellBounds.Right - 1, e.CellBounds.Top),
						new Point(e.CellBounds.Right - 1, e.CellBounds.Bottom)
					);
			}

			ResumeLayout();
		}

		protected virtual void OnDelayedTextChanged(EventArgs e)
		{
		}


		/// <summary>
		/// Returns the live editor. It is null before a kind with an editor is chosen, and also for
		/// kinds whose case builds nothing. For MultiCheckBox it is panel1 itself, and for
		/// PasswordBox it is the password wrapper rather than its inner TextEdit.
		/// </summary>
		public Control EditControl
		{
			get
			{
				return this._editControl;
			}
		}

		/// <summary>
		/// Setting a type runs SetAuth, which may turn _isAuthenticated off; SetValue then ignores
		/// writes, or shows "-" on labels.
		/// </summary>
		[DefaultValue(AuthenticationFunctionType.NaN)]
		public AuthenticationFunctionType InputAtuhenticationType
		{
			get { return _authType; }
			set
			{
				_authType = value;
				SetAuth();
			}
		}

		/// <summary>
		/// Reads the editor's Focused flag, so an editor must exist.
		/// </summary>
		public bool UserControlFocussed
		{
			get { return this._editControl.Focused; }
		}

		[EditorBrowsable(EditorBrowsableState.Always),
		Browsable(true)]
		public Padding TextPadding
		{
			get
			{
				return _textPadding;
			}
			// The value is stored and pushed only to the editor that exists now. TextEdit-based
			// kinds get it as MaskBoxPadding and labels as Padding; every other kind keeps it
			// unused. SetInputType never reads _textPadding, so set InputType first. The as casts
			// turn a missing or different editor into a no-op.
			set
			{
				_textPadding = value;
				switch (_inputType)
				{
					case RalsarelInputType.MultiLineTextEdit:
					case RalsarelInputType.NumericTextEditIban:
					case RalsarelInputType.NumericTextEditInteger:
					case RalsarelInputType.NumericTextEditDecimal:
					case RalsarelInputType.NumericTextEditPercent:
					case RalsarelInputType.NumericTextEditPhone:
					case RalsarelInputType.PasswordBox:
					case RalsarelInputType.TextEdit:
					case RalsarelInputType.NumericTextEditTckn:
						var txt = this._editControl as TextEdit;
						if (txt != null)
							txt.Properties.MaskBoxPadding = value;
						break;

					case RalsarelInputType.Label:
					case RalsarelInputType.LabelNumeric:
						{
							var lbl = this._editControl as RalsarelLabel;
							if (lbl != null)
								lbl.Padding = value;
						}
						break;
					case RalsarelInputType.Checkbox:
						break;
					case RalsarelInputType.CariAutoCompleteBilgi:
						break;
					case RalsarelInputType.Combobox:
						break;
					case RalsarelInputType.ImageComboboxEdit:
						break;
					case RalsarelInputType.MultiSelectCombobox:
						break;
					case RalsarelInputType.NaN:
						break;
					case RalsarelInputType.CariAutoComplete:
						break;
					case RalsarelInputType.BankaAutoComplete:
						break;
					case RalsarelInputType.CariAutoCompleteDoktor:
						break;
					case RalsarelInputType.UrunAutoComplete:
						break;
					case RalsarelInputType.MultiCheckBox:
						break;
					case RalsarelInputType.PhoneMaskBox:
						break;
					case RalsarelInputType.ProductAutoComplete:
						break;
					case RalsarelInputType.PictureBox:
						break;
					case RalsarelInputType.SpinEdit:
						break;
					case RalsarelInputType.StaticComboBox:
						break;
					case RalsarelInputType.StaticComboBoxKullanici:
						break;
					case RalsarelInputType.TimeSpanEdit:
						break;
					case RalsarelInputType.TreeList:
						break;
					case RalsarelInputType.RichTextEdit:
						break;
					default:
						break;
				}
			}
		}

		[EditorBrowsable(EditorBrowsableState.Always),
		Browsable(true),
		DefaultValue(HorzAlignment.Default)]
		public HorzAlignment TextEditTextAlignment
		{
			get
			{
				return _textHorizontaAlignment;
			}
			// Same pattern as TextPadding: the value goes to the HAlignment of the current text
			// editor or label, is ignored for other kinds, and is not replayed when InputType
			// changes later.
			set
			{
				_textHorizontaAlignment = value;
				switch (_inputType)
				{
					case RalsarelInputType.MultiLineTextEdit:
					case RalsarelInputType.NumericTextEditIban:
					case RalsarelInputType.NumericTextEditInteger:
					case RalsarelInputType.NumericTextEditDecimal:
					case RalsarelInputType.NumericTextEditPercent:
					case RalsarelInputType.NumericTextEditPhone:
					case RalsarelInputType.PasswordBox:
					case RalsarelInputType.TextEdit:
					case RalsarelInputType.NumericTextEditTckn:
						var txt = this._editControl as TextEdit;
						if (txt != null)
							txt.Properties.Appearance.TextOptions.HAlignment = value;
						break;
					case RalsarelInputType.Label:
					case RalsarelInputType.LabelNumeric:
						{
							var lbl = this._editControl as RalsarelLabel;
							if (lbl != null)
								lbl.Appearance.TextOptions.HAlignment = value;
						}
						break;
				}
			}
		}

		[EditorBrowsable(EditorBrowsableState.Always),
		Browsable(true),
		DefaultValue(false)]
		public bool Bold
		{
			get { return _bold; }
			// SetBoldValue reads the caption's current font, not _bold, so its order against
			// storing the field does not matter. With false it reassigns that font as it is.
			set
			{
				SetBoldValue(value);
				_bold = value;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Always),
		Browsable(true),
		DefaultValue(null)]
		public bool KullaniciListesiTumuGoster
		{
			get { return _kullaniciListesiTumuGoster; }
			// Pushed to the editor's TumuBilgisiGoster only when the kind is
			// StaticComboBoxKullanici at this moment. The stored value, true by default, is not
			// reapplied when the editor is rebuilt.
			set
			{
				SetKullaniciListesiTumuGoster(value);
				_kullaniciListesiTumuGoster = value;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Always),
		Browsable(true),
		DefaultValue(false)]
		public bool NegativeStyle
		{
			get { return _negativeStyle; }
			// NegativeStyleAyarla recolours the panels right away. The stored _negativeStyle is
			// what tableLayoutPanel8_CellPaint reads for the separator colour on the next paint.
			set
			{
				NegativeStyleAyarla(value);
				_negativeStyle = value;
			}
		}

		/// <summary>
		/// Switches between two palettes, running on the UI thread through Invoke when needed.
		/// Negative: white outer background, white editor panel, grey caption panel and white
		/// caption text. Normal: grey outer background, which shows as the one-pixel frame through
		/// the control's Padding of 1, both panels light blue 234,244,255, and grey caption text.
		/// Until this runs, the designer's WhiteSmoke and White colours stay.
		/// </summary>
		public void NegativeStyleAyarla(bool nStyle)
		{
			if (this.InvokeRequired)
				this.Invoke(new Action(() =>
				{
					if (nStyle)
					{
						this.BackColor = Color.FromArgb(255, 255, 255);
						panel1.BackColor = Color.FromArgb(255, 255, 255);
						panel2.BackColor = Color.FromArgb(100, 100, 100);
						this.lblText.ForeColor = Color.White;
					}
					else
					{
						this.BackColor = Color.FromArgb(100, 100, 100);
						panel1.BackColor = Color.FromArgb(234, 244, 255);
						panel2.BackColor = Color.FromArgb(234, 244, 255);
						this.lblText.ForeColor = Color.FromArgb(100, 100, 100);
					}
				}));
			else
			{
				if (nStyle)
				{
					this.BackColor = Color.FromArgb(255, 255, 255);
					panel1.BackColor = Color.FromArgb(255, 255, 255);
					panel2.BackColor = Color.FromArgb(100, 100, 100);
					this.lblText.ForeColor = Color.White;
				}
				else
				{
					this.BackColor = Color.FromArgb(100, 100, 100);
					panel1.BackColor = Color.FromArgb(234, 244, 255);
					panel2.BackColor = Color.FromArgb(234, 244, 255);
					this.lblText.ForeColor = Color.FromArgb(100, 100, 100);
				}
			}
		}

		[EditorBrowsable(EditorBrowsableState.Always),
		Browsable(true),
		DefaultValue(false)]
		public bool RichTextEditWithRtf
		{
			// Read only by SetValue for RichTextEdit. True assigns the string to Rtf, so it must
			// be RTF markup; false assigns it as plain Text.
			get { return _rictTextEditRtf; }
			set
			{
				_rictTextEditRtf = value;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Always),
		Browsable(true),
		DefaultValue(false)]
		public bool XButtonAdd
		{
			// Each true assignment for a matching kind adds another button to the caption panel;
			// false adds nothing and takes no earlier button away. The kind check uses the kind
			// current at assignment time, so set InputType first.
			get { return _buttonAdd; }
			set
			{
				SetButtonAdd(value);
				_buttonAdd = value;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Always),
		Browsable(true),
		DefaultValue(false)]
		public bool XButtonChange
		{
			get { return _buttonChange; }
			set
			{
				SetButtonChange(value);
				_buttonChange = value;
			}
		}

		/// <summary>
		/// Only a SpinEdit kind gets this button. It shows a check-mark image, is docked to the
		/// right of the caption panel and is sized square to panel2's current height; its click
		/// raises OnTextChangeClick through OnChangeClick.
		/// </summary>
		private void SetButtonChange(bool value)
		{
			if (value)
			{
				if (_inputType == RalsarelInputType.SpinEdit)
				{
					var btn = new BaseControls.RalsarelButton();
					btn.Image = RALSAREL.Presentation.Resources.Helper.GetObject<Bitmap>("tik16_16");
					btn.Appearance.BackColor = Color.WhiteSmoke;
					btn.Appearance.BackColor2 = Color.WhiteSmoke;
					btn.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
					btn.ToolTip = "Değiştir";
					btn.Size = new Size(panel2.Height, panel2.Height);
					btn.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
					panel2.Controls.Add(btn);
					btn.Dock = DockStyle.Right;
					btn.Click += OnChangeClick;
				}
			}
		}


		[EditorBrowsable(EditorBrowsableState.Always),
		Browsable(true),
		DefaultValue(false)]
		public bool XButtonEdit
		{
			// Adds an edit button for the kinds listed in SetButtonEdit, under the same rules as
			// XButtonAdd.
			get { return _buttonEdit; }
			set
			{
				SetButtonEdit(value);
				_buttonEdit = value;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Always),
		Browsable(true),
		DefaultValue(false)]
		public bool XButtonSave
		{
			// Adds a save button for the kinds listed in SetButtonSave, under the same rules as
			// XButtonAdd.
			get { return _buttonSave; }
			set
			{
				SetButtonSave(value);
				_buttonSave = value;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Always),
		Browsable(true)
		, DefaultValue(false)]
		public bool TextEditFontBold
		{
			// Unlike Bold, this targets the editor's font, and false forces Regular. Only
			// TextEdit, MultiLineTextEdit and Label editors are touched.
			get { return _textEditFontBold; }
			set
			{
				SetTextEditFontBold(value);
				_textEditFontBold = value;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Always),
		Browsable(true),
		DefaultValue(RalsarelInputType.NaN)]
		public RalsarelInputType InputType
		{
			get
			{
				return this._inputType;
			}
			// SetInputType runs while _inputType still holds the previous kind, and the new kind
			// is stored only afterwards, so code inside SetInputType must use its parameter.
			// Property setters that branch on _inputType see the new kind only once this setter
			// returns.
			set
			{
				SetInputType(value);
				
				this._inputType = value;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Always),
		Browsable(true),
		DefaultValue(SizeType.Absolute)]
		public SizeType FirstColumnSizeType
		{
			get { return _firstColumnSizeType; }
			// With Absolute, the stored width is written to column 0. With Percent, only the size
			// type changes, so the earlier width becomes a weight. Example: 65 as Percent beside
			// column 1's 100 percent gives column 0 about 65/165, roughly 39 percent, of the free
			// width.
			set
			{
				_firstColumnSizeType = value;
				SetFirstColumnType();
			}
		}

		[EditorBrowsable(EditorBrowsableState.Always),
		Browsable(true),
		DefaultValue(65)]
		public int FirstColumnSize
		{
			get { return _firstColumnSize; }
			// Applied through SetFirstColumnType, which writes it to the table only while the
			// first column is Absolute.
			set
			{
				_firstColumnSize = value;
				SetFirstColumnType();
			}
		}

		[EditorBrowsable(EditorBrowsableState.Always),
		Browsable(true),
		DefaultValue(SizeType.Percent)]
		public SizeType SecondColumnSizeType
		{
			get { return _secondColumnSizeType; }
			// Only stored; the table itself changes through SetSecondColumnType.
			set
			{
				_secondColumnSizeType = value;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Always),
		Browsable(true)]
		public string LabelText
		{
			get
			{
				return lblText.Text;
			}
			// The setter writes through the caption label's SetTextAsycControl, while the getter
			// reads its Text directly.
			set
			{
				this.lblText.SetTextAsycControl = value;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Always),
		Browsable(true)]
		public String RalsarelToolTip
		{
			get { return _ralsarelToolTip; }
			// SetToolTip skips null or blank text, so an empty string leaves any earlier tooltip
			// in place.
			set
			{
				_ralsarelToolTip = value;
				SetToolTip();
			}
		}

		[EditorBrowsable(EditorBrowsableState.Always),
		Browsable(true)]
		public RepositoryItemTextEdit ControlProperty
		{
			// Reads the editor's repository item; GetControlProperty decides which kinds return
			// one.
			get { return GetControlProperty(); }
			set { SetControlProperty(value); }
		}

		[EditorBrowsable(EditorBrowsableState.Always),
		Browsable(true)]
		public bool TextRightToLeft
		{
			get { return _textRightToLeft; }
			// SetRightToLeft acts only on true, and only for a Label or TextEdit editor present
			// now; false changes nothing.
			set
			{
				SetRightToLeft(value);
				_textRightToLeft = value;
			}
		}


		public bool DisablePastDates
		{
			get { return _disablePastDates; }
			set { _disablePastDates = value; }
		}

		/// <summary>
		/// For a TextEdit editor it centres the text and sets RightToLeft.Yes; for a Label editor
		/// it assigns RightToLeft.No. The RightToLeft writes run through Invoke when called off the
		/// UI thread.
		/// </summary>
		private void SetRightToLeft(bool value)
		{
			if (value)
			{
				switch (this._inputType)
				{
					case RalsarelInputType.Label:
						var lbl = this._editControl as RalsarelLabel;
						{
							if (this.InvokeRequired)
								this.Invoke(new Action(() =>
								{
									if (lbl != null)
										lbl.RightToLeft = RightToLeft.No;
								}));
							else
							{
								if (lbl != null)
									lbl.RightToLeft = RightToLeft.No;
							}
						}
						break;
					case RalsarelInputType.TextEdit:
						{
							var txt = this._editControl as TextEdit;
							txt.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
							{
								if (this.InvokeRequired)
									this.Invoke(new Action(() =>
									{
										if (txt != null)
											txt.RightToLeft = RightToLeft.Yes;
									}));
								else
								{
									if (txt != null)
										txt.RightToLeft = RightToLeft.Yes;
								}
							}
						}
						break;
				}
			}
		}

		private void SetControlProperty(RepositoryItemTextEdit value)
		{
			if (DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime)
				return;

			switch (this._inputType)
			{
				case RalsarelInputType.MultiLineTextEdit:
				case RalsarelInputType.NumericTextEditIban:
				case RalsarelInputType.NumericTextEditInteger:
				case RalsarelInputType.NumericTextEditDecimal:
				case RalsarelInputType.NumericTextEditPercent:
				case RalsarelInputType.NumericTextEditPhone:
				case RalsarelInputType.PasswordBox:
				case RalsarelInputType.ProductAutoComplete:
				case RalsarelInputType.PictureBox:
				case RalsarelInputType.SpinEdit:
				case RalsarelInputType.StaticComboBox:
				case RalsarelInputType.StaticComboBoxKullanici:
				case RalsarelInputType.TextEdit:
				case RalsarelInputType.TimeSpanEdit:
				case RalsarelInputType.TreeList:
				case RalsarelInputType.RichTextEdit:
				case RalsarelInputType.NumericTextEditTckn:
					break;
			}
		}

		/// <summary>
		/// Returns the editor's Properties for TextEdit-derived kinds and for SpinEdit. It returns
		/// null at design time, for other kinds, and when the current editor is not of the cast
		/// type, which includes kinds whose SetInputType case builds no editor.
		/// </summary>
		private RepositoryItemTextEdit GetControlProperty()
		{
			if (DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime)
				return null;

			switch (this._inputType)
			{
				case RalsarelInputType.MultiLineTextEdit:
				case RalsarelInputType.NumericTextEditIban:
				case RalsarelInputType.NumericTextEditInteger:
				case RalsarelInputType.NumericTextEditDecimal:
				case RalsarelInputType.NumericTextEditPercent:
				case RalsarelInputType.NumericTextEditPhone:
				case RalsarelInputType.PasswordBox:
				case RalsarelInputType.TextEdit:
				case RalsarelInputType.NumericTextEditTckn:
					var txtEdit = this._editControl as TextEdit;
					if (txtEdit != null)
						return txtEdit.Properties;
					break;
				case RalsarelInputType.SpinEdit:
					var spinEdit = this._editControl as SpinEdit;
					if (spinEdit != null)
						return spinEdit.Properties;
					break;
			}

			return null;
		}

		/// <summary>
		/// Sadece RalsarelTextBox kontrolu Gercek degisim zamaninda degil,
		/// kullanicinin durusunu bozmasindan 0.5 sn sonra olusan degisime
		/// event is handler
		/// </summary>
		public event EventHandler DelayedTextChanged
		{
			// Each event accessor below attaches to the editor present at subscription time.
			// SetInputType disposes that editor, so handlers added before a later InputType change
			// are lost and must be added again. This one is dropped silently unless the editor is
			// a RalsarelTextBox.
			add
			{
				if (this._editControl is RalsarelTextBox)
					(this._editControl as RalsarelTextBox).DelayedTextChanged += value;
			}
			remove
			{
				if (this._editControl is RalsarelTextBox)
					(this._editControl as RalsarelTextBox).DelayedTextChanged -= value;
			}
		}

		/// <summary>
		/// Henüz LOST FOCUS olmayan controller touchleri yakalar - CTRL+S gibi.
		/// </summary>
		public event KeyEventHandler OnControlKeyUp
		{
			add
			{
				// Dereferences _editControl directly, so subscribe only after InputType has
				// created an editor. For PasswordBox this is the wrapper's KeyUp, not that of the
				// inner TextEdit where OnKeyUp is attached.
				this._editControl.KeyUp += value;
			}
			remove
			{
				this._editControl.KeyUp -= value;
			}
		}

		/// <summary>
		/// Ana kontroller için, TextEdit,Labet,Checkbox ve diğerleri
		/// </summary>
		public event EventHandler EditValueChanged
		{
			// Maps onto the editor's TextChanged, so it fires on text changes of whatever editor
			// is present.
			add { this._editControl.TextChanged += value; }
			remove { this._editControl.TextChanged -= value; }
		}

		/// <summary>
		/// Label controller için, tıkanma eventi bağlanmasını sağlar.
		/// Not: event bağlama işlemi kod tarfında yapılırsa hata vermiyor.s
		/// </summary>
		[Description("Label controller için, tıkanma eventi bağlanmasını sağlar." +
					 "Not: event bağlama işlemi kod tarfında yapılırsa hata vermiyor.s")]
		public event EventHandler LabelControlValueClicked
		{
			add
			{
				// Same as the editor part of ControlsValueClicked, without the caption label.
				this._editControl.Click += value;
			}
			remove
			{
				this._editControl.Click -= value;
			}
		}

		/// <summary>
		/// RalsarelInput içerisindeki elemanlara click eventi bağlanmasını sağlar.
		/// NOt: event bağlama işlemi kod tarfında yapılırsa hata vermiyor.
		/// </summary>
		[Description("RalsarelInput içerisindeki elemanlara click eventi bağlanmasını sağlar." +
					 "Not: event bağlama işlemi kod tarfında yapılırsa hata vermiyor.")]
		public event EventHandler ControlsValueClicked
		{
			add
			{
				// Both the editor and the caption label get the handler, and removal undoes both.
				this._editControl.Click += value;
				this.lblText.Click += value;
			}
			remove
			{
				this._editControl.Click -= value;
				this.lblText.Click -= value;
			}
		}

		/// <summary>
		/// RalsarelStaticComboBox tipindeki kontrol elemanlarında sadece kullanıcı tarafından
		/// değişiklik gerçekleştirildiğinde fırlatılır.
		/// </summary>
		[Description("RalsarelStaticComboBox tipindeki kontrol elemanlarında sadece kullanıcı tarafından " +
					 "değişiklik gerçekleştirildiğinde fırlatılır.")]
		public event EventHandler SelectionChangeCommitted
		{
			add
			{
				// Only the static combo box kinds forward it; for every other kind the handler is
				// dropped without error.
				switch (_inputType)
				{
					case RalsarelInputType.StaticComboBox:
					case RalsarelInputType.StaticComboBoxKullanici:
						if (_editControl as RalsarelStaticComboBox != null)
							(_editControl as RalsarelStaticComboBox).SelectionChangeCommitted += value;
						break;
				}
			}
			remove
			{
				switch (_inputType)
				{
					case RalsarelInputType.StaticComboBox:
					case RalsarelInputType.StaticComboBoxKullanici:
						if (_editControl as RalsarelStaticComboBox != null)
							(_editControl as RalsarelStaticComboBox).SelectionChangeCommitted -= value;
						break;
				}
			}
		}

		/// <summary>
		/// CheckBox, PictureBox, ImageComboBoxEdit, ComboBox ve TimeSpanEdit kontrolleri içindir
		/// </summary>
		public event EventHandler SelectionChanged
		{
			add
			{
				// Picks the underlying event per kind: Click for check boxes and the picture box,
				// SelectedValueChanged for the three combo kinds, and EditValueChanged for
				// TimeSpanEdit. For MultiCheckBox both boxes get the handler; Controls[0] is the
				// left box and Controls[1] the right, in the order SetInputType added them.
				switch (_inputType)
				{
					case RalsarelInputType.Checkbox:
						var chkbox = this._editControl as RalsarelCheckBox;
						if (chkbox != null)
							chkbox.Click += value;
						break;
					case RalsarelInputType.MultiCheckBox:
						var multiCheck = this._editControl as Panel;
						if (multiCheck != null)
						{
							(multiCheck.Controls[0] as RalsarelCheckBox).Click += value;
							(multiCheck.Controls[1] as RalsarelCheckBox).Click += value;
						}
						break;
					case RalsarelInputType.PictureBox:
						var pic = this._editControl as PictureBox;
						if (pic != null)
							pic.Click += value;
						break;
					case RalsarelInputType.ImageComboboxEdit:
						var imgComboEdit = this._editControl as ImageComboBoxEdit;
						if (imgComboEdit != null)
							imgComboEdit.SelectedValueChanged += value;
						break;
					case RalsarelInputType.StaticComboBox:
					case RalsarelInputType.StaticComboBoxKullanici:
						var scBox = this._editControl as RalsarelStaticComboBox;
						if (scBox != null)
							scBox.SelectedValueChanged += value;
						break;
					case RalsarelInputType.Combobox:
						var cBox = this._editControl as RalsarelComboBox;
						if (cBox != null)
							cBox.SelectedValueChanged += value;
						break;
					case RalsarelInputType.TimeSpanEdit:
						var timeSpan = this._editControl as TimeSpanEdit;
						if (timeSpan != null)
							timeSpan.EditValueChanged += value;
						break;
				}
			}
			remove
			{
				// Mirrors add case by case, so a handler is removed from the same underlying event
				// it was added to, provided InputType has not changed in between.
				switch (_inputType)
				{
					case RalsarelInputType.Checkbox:
						var chkbox = this._editControl as RalsarelCheckBox;
						if (chkbox != null)
							chkbox.Click -= value;
						break;
					case RalsarelInputType.MultiCheckBox:
						var multiCheck = this._editControl as Panel;
						if (multiCheck != null)
						{
							(multiCheck.Controls[0] as RalsarelCheckBox).Click -= value;
							(multiCheck.Controls[1] as RalsarelCheckBox).Click -= value;
						}
						break;
					case RalsarelInputType.PictureBox:
						var pic = this._editControl as PictureBox;
						if (pic != null)
							pic.Click -= value;
						break;
					case RalsarelInputType.StaticComboBox:
					case RalsarelInputType.StaticComboBoxKullanici:
						var scBox = this._editControl as RalsarelStaticComboBox;
						if (scBox != null)
							scBox.SelectedValueChanged -= value;
						break;
					case RalsarelInputType.Combobox:
						var cBox = this._editControl as RalsarelComboBox;
						if (cBox != null)
							cBox.SelectedValueChanged -= value;
						break;
					case RalsarelInputType.ImageComboboxEdit:
						var imgComboEdit = this._editControl as ImageComboBoxEdit;
						if (imgComboEdit != null)
							imgComboEdit.SelectedValueChanged -= value;
						break;
					case RalsarelInputType.TimeSpanEdit:
						var timeSpan = this._editControl as TimeSpanEdit;
						if (timeSpan != null)
							timeSpan.EditValueChanged -= value;
						break;
				}
			}
		}




		/// <summary>
		/// SetInputType attaches this to every editor except labels and check boxes. Enter sends a
		/// Tab keystroke, so focus moves to the next control in tab order, and returns without
		/// touching Handled; any other key leaves Handled false for further handlers.
		/// </summary>
		protected void OnKeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
			{
				SendKeys.Send("{TAB}");
				return;
			}

			e.Handled = false;
		}

		public string GetText()
		{
			// Only combo box kinds yield text here; every other kind returns an empty string,
			// never null. A static combo box with no selected value gives "" even if its Text is
			// not empty.
			switch (this._inputType)
			{
				case RalsarelInputType.Combobox:
					var comboBox = this._editControl as RalsarelComboBox;
					if (comboBox == null) return "";
					if (comboBox.Text == null) return "";

					return comboBox.Text;
				case RalsarelInputType.StaticComboBox:
				case RalsarelInputType.StaticComboBoxKullanici:
					var scBox = this._editControl as RalsarelStaticComboBox;
					if (scBox?.SelectedValueAsycControl == null) return "";

					return scBox.Text;
				default:
					return "";
			}
		}

		/// <summary>
		/// Empty selections return default(T). For reference types such as string that is null, and
		/// for value types it is the zero value. A value already of type T is returned as it is;
		/// otherwise conversion goes through Convert.ChangeType, so T must be reachable from the
		/// stored value's type.
		/// </summary>
		public T GetValue<T>()
		{
			switch (this._inputType)
			{
				// Text kinds pass the string through Convert.ChangeType, so GetValue<int>() on
				// "42" yields 42 and on "abc" throws FormatException.
				case RalsarelInputType.TextEdit:
					return (T)Convert.ChangeType((this._editControl as RalsarelTextBox)?.TextAsycControl, typeof(T));
				case RalsarelInputType.PasswordBox:
					return (T)Convert.ChangeType((this._editControl as RalsarelPasswordBox)?.TextAsycControl, typeof(T));
				case RalsarelInputType.MultiLineTextEdit:
					return (T)Convert.ChangeType((this._editControl as RalsarelMultilineTextBox)?.TextAsycControl, typeof(T));
				case RalsarelInputType.RichTextEdit:
					return (T)Convert.ChangeType((this._editControl as RichTextBox)?.Text, typeof(T));
				case RalsarelInputType.Label:
					return (T)Convert.ChangeType((this._editControl as RalsarelLabel)?.Text, typeof(T));
				// LabelNumeric parses decimal and int through ConvertHelper; any other T goes
				// through Convert.ChangeType.
				case RalsarelInputType.LabelNumeric:
					var label = this._editControl as RalsarelLabel;
					if (label == null || label.Text == null) return default(T);

					if (typeof(T) == typeof(decimal))
						return (T)(object)ConvertHelper.StrToDecimal(label.Text);
					if (typeof(T) == typeof(int))
						return (T)(object)ConvertHelper.StringToInt(label.Text);
					return (T)Convert.ChangeType((label != null ? label.Text : null), typeof(T));
				// Static combo kinds convert the selected value; for example, a selected 7 read as
				// GetValue<string>() gives "7".
				case RalsarelInputType.StaticComboBox:
				case RalsarelInputType.StaticComboBoxKullanici:
					var scBox = this._editControl as RalsarelStaticComboBox;
					if (scBox?.SelectedValueAsycControl == null) return default(T);

					return (T)Convert.ChangeType(scBox.SelectedValueAsycControl, typeof(T));
				// Combobox returns the selected row object, passed through ToValue.
				case RalsarelInputType.Combobox:
					var comboBox = this._editControl as RalsarelComboBox;
					if (comboBox?.SeciliSatir == null) return default(T);
					return ToValue<T>(comboBox.SeciliSatir);
				case RalsarelInputType.Checkbox:
					return (T)Convert.ChangeType((this._editControl as RalsarelCheckBox).CheckedAsycControl, typeof(T));
				// MultiCheckBox builds a Tuple of the left and right Checked states. Tuple does
				// not implement IConvertible, so T should be Tuple<bool,bool> or object, which
				// ToValue returns unchanged.
				case RalsarelInputType.MultiCheckBox:
					if (DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime)
						return default(T);

					var panel = this._editControl as Panel;
					return ToValue<T>(new Tuple<bool, bool>((panel.Controls[0] as RalsarelCheckBox).CheckedAsycControl, (panel.Controls[1] as RalsarelCheckBox).CheckedAsycControl));
				case RalsarelInputType.PictureBox:
					var pBox = this._editControl as PictureBox;
					if (pBox?.Image == null) return default(T);
					return ToValue<T>(pBox.Image);
				// EditValue decides emptiness, but the returned object is the SelectedItem, the
				// ImageComboBoxItem itself.
				case RalsarelInputType.ImageComboboxEdit:
					var imgComboEdit = this._editControl as ImageComboBoxEdit;
					if (imgComboEdit == null || imgComboEdit.EditValue == null) return default(T);
					return ToValue<T>(imgComboEdit.SelectedItem);
				case RalsarelInputType.TimeSpanEdit:
					var timeSpan = this._editControl as TimeSpanEdit;
					if (timeSpan == null || timeSpan.EditValue == null) return default(T);
					return ToValue<T>(timeSpan.EditValue);

				default:
					return default(T);
			}
		}

		/// <summary>
		/// A value already of type T is returned as it is; any other goes through Convert.ChangeType.
		/// </summary>
		private static T ToValue<T>(object value)
		{
			// Example: a boxed int 5 requested as long fails the is check and becomes 5L through
			// Convert.ChangeType; a Tuple requested as object is returned as it is.
			if (value is T) return (T)value;
			return (T)Convert.ChangeType(value, typeof(T));
		}

		public void SetValue(object value)
		{
			// Without permission, label kinds show "-" in place of the value and all other kinds
			// ignore the call. This check runs before the design-time guard.
			if (!this._isAuthenticated)
			{
				if (this._inputType == RalsarelInputType.LabelNumeric || this._inputType == RalsarelInputType.Label)
					value = "-";
				else
					return;
			}
			if (DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime)
				return;

			switch (this._inputType)
			{
				// Checkbox uses Convert.ToBoolean, so true, 1 and "True" check it, and null clears
				// it.
				case RalsarelInputType.Checkbox:
					var chkbox = this._editControl as RalsarelCheckBox;
					if (chkbox != null)
						chkbox.CheckedAsycControl = Convert.ToBoolean(value);
					break;
				// MultiCheckBox expects a Tuple<bool,bool>, with Item1 for the left box and Item2
				// for the right.
				case RalsarelInputType.MultiCheckBox:
					var multiPanel = this._editControl as Panel;
					if (multiPanel != null)
					{
						var checkState = value as Tuple<bool, bool>;
						(multiPanel.Controls[0] as RalsarelCheckBox).CheckedAsycControl = checkState.Item1;
						(multiPanel.Controls[1] as RalsarelCheckBox).CheckedAsycControl = checkState.Item2;
					}
					break;
				// Text kinds cast to string, so null is accepted and a non-string value throws
				// InvalidCastException.
				case RalsarelInputType.TextEdit:
					var txt = this._editControl as RalsarelTextBox;
					if (txt != null)
						txt.TextAsycControl = (string)value;
					break;
				case RalsarelInputType.PasswordBox:
					var passTxt = this._editControl as RalsarelPasswordBox;
					if (passTxt != null)
						passTxt.TextAsycControl = (string)value;
					break;
				case RalsarelInputType.MultiLineTextEdit:
					var mTxt = this._editControl as RalsarelMultilineTextBox;
					if (mTxt != null)
						mTxt.TextAsycControl = (string)value;
					break;
				case RalsarelInputType.RichTextEdit:
					var richTxt = this._editControl as RichTextBox;
					if (richTxt != null)
						if (_rictTextEditRtf)
							richTxt.Rtf = (string)value;
						else
							richTxt.Text = (string)value;
					break;
				// Label kinds format a decimal through ConvertHelper.DecimalToStr, use ToString
				// for other values and pass null through as null. The "-" set for users without
				// permission takes the ToString path.
				case RalsarelInputType.Label:
				case RalsarelInputType.LabelNumeric:
					var lbl = this._editControl as RalsarelLabel;
					if (lbl != null)
						if (value is decimal)
							lbl.SetTextAsycControl = value is decimal ? ConvertHelper.DecimalToStr((decimal)value) : value.ToString();
						else
							lbl.SetTextAsycControl = value != null ? value.ToString() : null;
					break;
				// Static combo kinds select by value through SelectedValueAsycControl.
				case RalsarelInputType.StaticComboBox:
				case RalsarelInputType.StaticComboBoxKullanici:
					var scBox = this._editControl as RalsarelStaticComboBox;
					if (scBox != null)
						scBox.SelectedValueAsycControl = value;
					break;
				// An int selects by key through SeciliKey; any other value, including a long or
				// null, is assigned to EditValue. Example: SetValue(3) sets SeciliKey to 3, while
				// SetValue(3L) sets EditValue to 3L.
				case RalsarelInputType.Combobox:
					var comboBox = this._editControl as RalsarelComboBox;
					if (comboBox != null)
					{
						if (value != null && value.GetType() == typeof(int))
						{
							comboBox.SeciliKey = value == null ? 0 : Convert.ToInt32(value);
						}
						else
						{
							comboBox.EditValue = value;
						}
					}

					break;
				// PictureBox casts to Image, so null clears the picture and a non-Image value
				// throws InvalidCastException.
				case RalsarelInputType.PictureBox:
					var img = this._editControl as PictureBox;
					if (img != null)
						img.Image = (Image)value;
					break;
				// For ImageComboboxEdit the value is added as a new list item rather than
				// selected; it is cast with as to ImageComboBoxItem.
				case RalsarelInputType.ImageComboboxEdit:
					var imgComboEdit = this._editControl as ImageComboBoxEdit;
					if (imgComboEdit != null)
						imgComboEdit.Properties.Items.Add(value as DevExpress.XtraEditors.Controls.ImageComboBoxItem);
					break;
				case RalsarelInputType.TimeSpanEdit:
					var timeSpan = this._editControl as TimeSpanEdit;
					if (timeSpan != null)
						timeSpan.EditValue = value;
					break;
			}
		}

		/// <summary>
		/// Always goes through Invoke, so the control's handle must already exist. Select and then
		/// Focus move input to the editor.
		/// </summary>
		public void ControlFocus()
		{
			this.Invoke(new Action(() =>
			{
				this._editControl.Select();
				this._editControl.Focus();
			}));
		}

		/// <summary>
		/// Applies to the editor only; the caption label keeps its colour.
		/// </summary>
		public void SetControlForeColor(Color value)
		{
			if (this.InvokeRequired)
				this.Invoke(new Action(() =>
				{
					this._editControl.ForeColor = value;
				}));
			else
				this._editControl.ForeColor = value;
		}

		public object ControlValue
		{
			get
			{
				// GetValue<object> returns the stored value as it is, with null for empty
				// selections.
				return this.GetValue<object>();
			}
			set
			{
				SetValue(value);
			}
		}



		/// <summary>
		/// Applies the stored text to the caption label and, when one exists, to the editor;
		/// SetInputType calls it after each rebuild.
		/// </summary>
		private void SetToolTip()
		{
			if (string.IsNullOrWhiteSpace(this._ralsarelToolTip)) return;

			this.toolTip1.SetToolTip(this.lblText, this._ralsarelToolTip);

			if (this._editControl != null)
				this.toolTip1.SetToolTip(this._editControl, this._ralsarelToolTip);
		}

		/// <summary>
		/// Tears down the current editor, resets panel1's padding, then builds the editor for
		/// value. Kinds whose case is empty create nothing and leave _editControl null, so
		/// accessors that dereference it need a kind with an editor.
		/// </summary>
		private void SetInputType(RalsarelInputType value)
		{
			RemoveControlFromPanel();
			panel1.Padding = new Padding(0);
			switch (value)
			{
				// The DevExpress editors below are built without AutoHeight and without a border,
				// docked to fill panel1, stored as _editControl and hooked to OnKeyUp.
				case RalsarelInputType.ImageComboboxEdit:
					var imageComboBoxEdit = new ImageComboBoxEdit { Name = "ImageComboBoxEdit" };
					ImageComboBoxEdit imgComboEdit = imageComboBoxEdit;
					imgComboEdit.Properties.AutoHeight = false;
					imgComboEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
					imgComboEdit.TabIndex = 0;
					AddControlToPanel(imgComboEdit);
					imgComboEdit.Dock = DockStyle.Fill;
					this._editControl = imgComboEdit;
					imgComboEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
					break;
				case RalsarelInputType.PictureBox:
					// The picture box centres its image without scaling it.
					var picBox = new PictureBox { Name = "pictureBox" };
					picBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
					picBox.TabIndex = 0;
					picBox.BackColor = Color.White;
					picBox.SizeMode = PictureBoxSizeMode.CenterImage;
					AddControlToPanel(picBox);
					picBox.Dock = DockStyle.Fill;
					this._editControl = picBox;
					picBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
					break;
				case RalsarelInputType.TextEdit:
					{
						var txt = new RalsarelTextBox { Name = "ralsarelTextBox", DrawBorder = false };
						TextEdit txtEdit = txt;
						txtEdit.Properties.AutoHeight = false;
						txtEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
						txtEdit.TabIndex = 0;
						AddControlToPanel(txtEdit);
						txtEdit.Dock = DockStyle.Fill;
						this._editControl = txtEdit;
						txtEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
					}
					break;
				// The wrapper is what gets hosted and stored, while AutoHeight, the border setting
				// and OnKeyUp go on its inner TextBox.
				case RalsarelInputType.PasswordBox:
					{
						var txt = new RalsarelPasswordBox() { Name = "ralsarelPassordBox" };
						TextEdit txtEdit = txt.TextBox;
						txtEdit.Properties.AutoHeight = false;
						txtEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
						txt.TabIndex = 0;
						AddControlToPanel(txt);
						txt.Dock = DockStyle.Fill;
						this._editControl = txt;
						txtEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
					}
					break;
				case RalsarelInputType.MultiLineTextEdit:
					{
						var txt = new RalsarelMultilineTextBox { Name = "ralsarelTextBox", DrawBorder = false };
						TextEdit txtEdit = txt;
						txtEdit.Properties.AutoHeight = false;
						txtEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
						txtEdit.TabIndex = 0;
						AddControlToPanel(txtEdit);
						txtEdit.Dock = DockStyle.Fill;
						this._editControl = txtEdit;
						txtEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
					}
					break;
				case RalsarelInputType.RichTextEdit:
					{
						var rTxtEdit = new RichTextBox() { Name = "richTextBox" };
						rTxtEdit.AutoSize = false;
						rTxtEdit.BorderStyle = System.Windows.Forms.BorderStyle.None;
						rTxtEdit.TabIndex = 0;
						AddControlToPanel(rTxtEdit);
						rTxtEdit.Dock = DockStyle.Fill;
						this._editControl = rTxtEdit;
						rTxtEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
					}
					break;
				// Days and seconds are not editable, and the mask HH:mm limits input to hours and
				// minutes.
				case RalsarelInputType.TimeSpanEdit:
					{
						var timeSpanEdit = new DevExpress.XtraEditors.TimeSpanEdit { Name = "TimeSpanEdit" };
						timeSpanEdit.Properties.AutoHeight = false;
						timeSpanEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
						timeSpanEdit.Properties.AllowEditDays = false;
						timeSpanEdit.Properties.AllowEditSeconds = false;
						timeSpanEdit.Properties.EditMask = "HH:mm";
						timeSpanEdit.TabIndex = 0;
						AddControlToPanel(timeSpanEdit);
						timeSpanEdit.Dock = DockStyle.Fill;
						this._editControl = timeSpanEdit;
						timeSpanEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
					}
					break;
				// Labels get no KeyUp hook. LabelNumeric also sizes horizontally and aligns its
				// text to the far side, with UseTextOptions switched on so that the alignment is
				// used.
				case RalsarelInputType.Label:
				case RalsarelInputType.LabelNumeric:
					var label = new RalsarelLabel();
					label.Appearance.Options.UseBackColor = true;
					label.Dock = DockStyle.Fill;
					label.LabelType = RalsarelLabelFunctionType.Text;
					label.Name = "ralsarelLabel";
					label.Padding = new Padding(1);

					if (value == RalsarelInputType.LabelNumeric)
					{
						label.AutoSizeMode = LabelAutoSizeMode.Horizontal;
						label.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
						label.Appearance.Options.UseTextOptions = true;
					}
					label.TabIndex = 0;
					AddControlToPanel(label);
					this._editControl = label;
					break;
				// The clear button follows comboboxShowClearButton as it stands now; changing
				// ComboboxShowClearButton later does not reach this editor.
				case RalsarelInputType.Combobox:
					var comboBox = new RalsarelComboBox { Name = "cbInput" };
					comboBox.TabIndex = 0;
					comboBox.Location = new Point(70, 1);
					comboBox.Margin = new Padding(1);
					RalsarelComboBox cbBox = comboBox;
					cbBox.Properties.AutoHeight = false;
					cbBox.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
					cbBox.Dock = DockStyle.Fill;
					AddControlToPanel(cbBox);
					cbBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
					this._editControl = cbBox;
					cbBox.ShowClearButton = comboboxShowClearButton;
					break;
				// Both static kinds share one editor type; the Kullanici kind differs only by
				// ComboBoxType, which is set before the box is added to the panel.
				case RalsarelInputType.StaticComboBox:
				case RalsarelInputType.StaticComboBoxKullanici:
					var scBox = new RalsarelStaticComboBox
					{
						Name = "cbInput",
						TabIndex = 0,
						Location = new Point(70, 1),
						Margin = new Padding(1),
						DrawBorder = false,
						Dock = DockStyle.Fill,
						DropDownStyle = ComboBoxStyle.DropDownList
					};
					if (value == RalsarelInputType.StaticComboBoxKullanici)
						scBox.ComboBoxType = RalsarelComboBoxType.Kullanici;
					AddControlToPanel(scBox);
					scBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
					this._editControl = scBox;
					break;
				case RalsarelInputType.Checkbox:
					var chkbox = new RalsarelCheckBox();
					chkbox.AutoSize = true;
					chkbox.Padding = new Padding(3);
					chkbox.CheckedAsycControl = false;
					chkbox.ForeColor = Color.FromArgb(1, 115, 199);
					chkbox.Name = "ralsarelCheckBox1";
					chkbox.TabIndex = 0;
					chkbox.Text = "";
					chkbox.UseVisualStyleBackColor = true;
					AddControlToPanel(chkbox);
					this._editControl = chkbox;
					break;
				// Two check boxes are docked left in turn, and panel1 itself becomes _editControl.
				// Accessors find the boxes as panel1.Controls[0] and [1], and
				// RemoveControlFromPanel keeps panel1 from being disposed.
				case RalsarelInputType.MultiCheckBox:
					var chkboxLeft = new RalsarelCheckBox();
					chkboxLeft.AutoSize = true;
					chkboxLeft.Padding = new Padding(2, 2, 3, 2);
					chkboxLeft.CheckedAsycControl = false;
					chkboxLeft.ForeColor = Color.FromArgb(1, 115, 199);
					chkboxLeft.Name = "ralsarelCheckBox1";
					chkboxLeft.TabIndex = 0;
					chkboxLeft.Text = "";
					chkboxLeft.UseVisualStyleBackColor = true;
					chkboxLeft.Dock = DockStyle.Left;
					AddControlToPanel(chkboxLeft);

					var chkboxRight = new RalsarelCheckBox();
					chkboxRight.AutoSize = true;
					chkboxRight.Padding = new Padding(2, 2, 3, 2);
					chkboxRight.CheckedAsycControl = false;
					chkboxRight.ForeColor = Color.FromArgb(1, 115, 199);
					chkboxRight.Name = "ralsarelCheckBox2";
					chkboxRight.TabIndex = 0;
					chkboxRight.Text = "";
					chkboxRight.UseVisualStyleBackColor = true;
					chkboxRight.Dock = DockStyle.Left;
					AddControlToPanel(chkboxRight);
					this._editControl = panel1;
					break;
				case RalsarelInputType.CariAutoCompleteBilgi:
					break;
				case RalsarelInputType.MultiSelectCombobox:
					break;
				case RalsarelInputType.CariAutoComplete:
					break;
				case RalsarelInputType.BankaAutoComplete:
					break;
				case RalsarelInputType.CariAutoCompleteDoktor:
					break;
				case RalsarelInputType.UrunAutoComplete:
					break;
				case RalsarelInputType.NumericTextEditIban:
					break;
				case RalsarelInputType.NumericTextEditInteger:
					break;
				case RalsarelInputType.NumericTextEditDecimal:
					break;
				case RalsarelInputType.NumericTextEditPercent:
					break;
				case RalsarelInputType.NumericTextEditPhone:
					break;
				case RalsarelInputType.PhoneMaskBox:
					break;
				case RalsarelInputType.ProductAutoComplete:
					break;
				case RalsarelInputType.SpinEdit:
					break;
				case RalsarelInputType.TreeList:
					break;
			}

			// Re-docks panel1 and the new editor to fill, which also covers check boxes that were
			// added without a Dock setting.
			panel1.Dock = DockStyle.Fill;
			if (_editControl != null)
				_editControl.Dock = DockStyle.Fill;
			// Reapplies the stored tooltip to the newly created editor, so RalsarelToolTip may be
			// set before or after InputType.
			this.SetToolTip();
		}

		/// <summary>
		/// Adds the control to panel1 on the UI thread, going through Invoke when called from
		/// another thread.
		/// </summary>
		private void AddControlToPanel(Control c)
		{
			if (this.InvokeRequired)
				this.Invoke(new Action(() =>
				{
					panel1.Controls.Add(c);
				}));
			else
				panel1.Controls.Add(c);
		}

		/// <summary>
		/// Both branches do the same work. They detach and dispose the current editor, except when
		/// it is panel1 (the MultiCheckBox case), which belongs to the designer layout. Then they
		/// clear the field and remove any other children, such as the two check boxes, from panel1.
		/// </summary>
		private void RemoveControlFromPanel()
		{
			if (this.InvokeRequired)
				this.Invoke(new Action(() =>
				{
					panel1.Controls.Remove(this._editControl);
					if (_editControl != panel1) _editControl?.Dispose();
					_editControl = null;
					panel1.Controls.Clear();
				}));
			else
			{
				panel1.Controls.Remove(this._editControl);
				if (_editControl != panel1) _editControl?.Dispose();
				_editControl = null;
				panel1.Controls.Clear();
			}
		}

		/// <summary>
		/// Placeholder disposed by the constructor's InputType assignment; afterwards it holds the
		/// editor built by SetInputType, panel1, or null.
		/// </summary>
		Control _editControl = new Control();
		/// <summary>
		/// Matches the DefaultValue(65) on FirstColumnSize; the constructor applies it.
		/// </summary>
		int _firstColumnSize = 65;
		SizeType _firstColumnSizeType = SizeType.Absolute;
		SizeType _secondColumnSizeType = SizeType.Percent;
		/// <summary>
		/// The constructor overwrites this with NaN right after the editor teardown.
		/// </summary>
		private RalsarelInputType _inputType = RalsarelInputType.TextEdit;
		private string _cariDisplayMember = "carikisaadi";
		private bool comboboxShowClearButton;
		private AuthenticationFunctionType _authType;
		private bool _bold;
		private bool _textEditFontBold;
		private bool _buttonAdd;
		private bool _buttonEdit;
		private bool _buttonSave;
		private bool _buttonChange;
		private bool _rictTextEditRtf;
		private bool _readOnly;
		private bool _negativeStyle;
		private bool _kurumListesiKurumHariciGoster;
		private HorzAlignment _textHorizontaAlignment;
		private Padding _textPadding;
		private Color _controlForeColor;
		private string _ralsarelToolTip;
		private bool _textRightToLeft;
		private bool _disablePastDates;
		/// <summary>
		/// Starts true, so SetValue works when no authentication type is set; only SetAuth changes
		/// it.
		/// </summary>
		private bool _isAuthenticated = true;
		private bool _kullaniciListesiTumuGoster = true;

		/// <summary>
		/// The size type is written directly, while the width write goes through Invoke. The width
		/// is touched only for Absolute, so switching to Percent keeps the last width as a weight.
		/// </summary>
		public void SetFirstColumnType()
		{
			this.tableLayoutPanel8.ColumnStyles[0].SizeType = _firstColumnSizeType;
			if (_firstColumnSizeType == SizeType.Absolute)
			{
				if (this.InvokeRequired)
					this.Invoke(new Action(() =>
					{
						this.tableLayoutPanel8.ColumnStyles[0].Width = _firstColumnSize;
					}));
				else
					this.tableLayoutPanel8.ColumnStyles[0].Width = _firstColumnSize;

			}
		}

		/// <summary>
		/// Builds the bold font from the caption's current font and applies it to the caption and,
		/// for a Label kind, to the editor too, each through Invoke when needed.
		/// </summary>
		private void SetBoldValue(bool value)
		{
			Font fnt = lblText.Font;
			if (value)
				fnt = new Font(fnt, FontStyle.Bold);

			if (this.InvokeRequired)
			{
				this.Invoke(new Action(() => { this.lblText.Font = fnt; }));
				if (_inputType == RalsarelInputType.Label)
				{
					this.Invoke(new Action(() =>
					{
						var eyslbl = this._editControl as RalsarelLabel;
						if (eyslbl != null)
							eyslbl.Font = fnt;
					}));
				}
			}
			else
			{
				this.lblText.Font = fnt;
				if (_inputType == RalsarelInputType.Label)
				{
					var eyslbl = this._editControl as RalsarelLabel;
					if (eyslbl != null)
						eyslbl.Font = fnt;
				}
			}
		}

		/// <summary>
		/// Writes TumuBilgisiGoster on the UI thread, and only for a StaticComboBoxKullanici
		/// editor.
		/// </summary>
		private void SetKullaniciListesiTumuGoster(bool value)
		{
			if (_inputType == RalsarelInputType.StaticComboBoxKullanici)
			{
				if (this.InvokeRequired)
					this.Invoke(new Action(() =>
					{
						var scBox = this._editControl as RalsarelStaticComboBox;
						if (scBox != null) scBox.TumuBilgisiGoster = value;
					}));
				else
				{
					var scBox = this._editControl as RalsarelStaticComboBox;
					if (scBox != null) scBox.TumuBilgisiGoster = value;
				}
			}
		}

		/// <summary>
		/// Adds the plus button for the numeric text kinds, CariAutoCompleteDoktor and both static
		/// combo kinds. It is docked right in the caption panel and sized square to panel2's
		/// height, and its click raises OnCariAutoCompletedAddClick through OnClick.
		/// </summary>
		private void SetButtonAdd(bool value)
		{
			if (value)
			{
				switch (_inputType)
				{
					case RalsarelInputType.NumericTextEditIban:
					case RalsarelInputType.NumericTextEditInteger:
					case RalsarelInputType.NumericTextEditDecimal:
					case RalsarelInputType.CariAutoCompleteDoktor:
					case RalsarelInputType.StaticComboBox:
					case RalsarelInputType.StaticComboBoxKullanici:

						var btn = new BaseControls.RalsarelButton();
						btn.Image = RALSAREL.Presentation.Resources.Helper.GetObject<Image>("ekleFume16");
						btn.Appearance.BackColor = Color.Transparent;
						btn.Appearance.BackColor2 = Color.Transparent;
						btn.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
						btn.ToolTip = "Ekle";
						btn.Size = new Size(this.panel2.Height, this.panel2.Height);
						btn.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
						this.panel2.Controls.Add(btn);
						btn.Dock = DockStyle.Right;
						btn.Click += OnClick;
						break;
				}
			}
		}

		/// <summary>
		/// Same layout as the add button but for a narrower set of kinds, which leaves out
		/// StaticComboBoxKullanici; clicks raise OnCariAutoCompletedEditClick.
		/// </summary>
		private void SetButtonEdit(bool value)
		{
			if (value)
			{
				switch (_inputType)
				{
					case RalsarelInputType.NumericTextEditIban:
					case RalsarelInputType.NumericTextEditInteger:
					case RalsarelInputType.NumericTextEditDecimal:
					case RalsarelInputType.StaticComboBox:
					case RalsarelInputType.CariAutoCompleteDoktor:
						var btn = new BaseControls.RalsarelButton();
						btn.ButtonColor = ButtonColor.White;
						btn.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
						btn.Appearance.BackColor = Color.Transparent;
						btn.Appearance.BackColor2 = Color.Transparent;
						btn.ToolTip = "Düzenle";
						btn.Image = RALSAREL.Presentation.Resources.Helper.GetObject<Image>("duzenleFume16");
						btn.Size = new Size(this.panel2.Height, this.panel2.Height);
						btn.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
						this.panel2.Controls.Add(btn);
						btn.Dock = DockStyle.Right;
						btn.Click += OnDuzenleClick;
						break;
				}
			}
		}

		/// <summary>
		/// Save button for the numeric text kinds, the phone kind and TextEdit; clicks raise
		/// OnCariPhoneSaveClick.
		/// </summary>
		private void SetButtonSave(bool value)
		{
			if (value)
			{
				switch (_inputType)
				{
					case RalsarelInputType.NumericTextEditIban:
					case RalsarelInputType.NumericTextEditInteger:
					case RalsarelInputType.NumericTextEditDecimal:
					case RalsarelInputType.NumericTextEditPhone:
					case RalsarelInputType.TextEdit:
						var btn = new BaseControls.RalsarelButton();
						btn.ButtonColor = ButtonColor.White;
						btn.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
						btn.Appearance.BackColor = Color.Transparent;
						btn.Appearance.BackColor2 = Color.Transparent;
						btn.ToolTip = "Kaydet";
						btn.Image = RALSAREL.Presentation.Resources.Helper.GetObject<Image>("kaydetFume16");
						btn.Size = new Size(this.panel2.Height, this.panel2.Height);
						btn.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
						this.panel2.Controls.Add(btn);
						btn.Dock = DockStyle.Right;
						btn.Click += OnKaydetClick;
						break;
				}
			}
		}

		/// <summary>
		/// These relays pass the clicked button, not this control, as sender, and do nothing when
		/// no handler is attached.
		/// </summary>
		void OnKaydetClick(object sender, EventArgs e)
		{
			if (OnCariPhoneSaveClick != null)
				OnCariPhoneSaveClick.Invoke(sender, e);
		}

		private void OnDuzenleClick(object sender, EventArgs e)
		{
			if (OnCariAutoCompletedEditClick != null)
				OnCariAutoCompletedEditClick.Invoke(sender, e);
		}

		void OnClick(object sender, EventArgs e)
		{
			if (OnCariAutoCompletedAddClick != null)
				OnCariAutoCompletedAddClick.Invoke(sender, e);
		}

		void OnChangeClick(object sender, EventArgs e)
		{
			if (OnTextChangeClick != null)
				OnTextChangeClick.Invoke(sender, e);
		}

		/// <summary>
		/// Raised by the add, edit, save and change buttons respectively. Each button exists only
		/// if its matching XButton property was set to true for a suitable kind.
		/// </summary>
		public event EventHandler OnCariAutoCompletedAddClick;
		public event EventHandler OnCariAutoCompletedEditClick;
		public event EventHandler OnCariPhoneSaveClick;
		public event EventHandler OnTextChangeClick;

		/// <summary>
		/// Each branch builds a new font from the editor's own font, bold for true and regular for
		/// false, and assigns it on the UI thread; other kinds are left alone.
		/// </summary>
		private void SetTextEditFontBold(bool value)
		{
			if (_inputType == RalsarelInputType.TextEdit)
			{
				var txt = this._editControl as RalsarelTextBox;
				Font txtFont = txt.Font;
				if (value)
					txtFont = new Font(txtFont, FontStyle.Bold);
				else
					txtFont = new Font(txtFont, FontStyle.Regular);

				if (this.InvokeRequired)
				{
					this.Invoke(new Action(() =>
					{
						if (txt != null)
							txt.Font = txtFont;
					}));
				}
				else
				{
					if (txt != null)
						txt.Font = txtFont;
				}
			}
			else if (_inputType == RalsarelInputType.MultiLineTextEdit)
			{
				var txt = this._editControl as RalsarelMultilineTextBox;
				Font txtFont = txt.Font;
				if (value)
					txtFont = new Font(txtFont, FontStyle.Bold);
				else
					txtFont = new Font(txtFont, FontStyle.Regular);

				if (this.InvokeRequired)
				{
					this.Invoke(new Action(() =>
					{
						if (txt != null)
							txt.Font = txtFont;
					}));
				}
				else
				{
					if (txt != null)
						txt.Font = txtFont;
				}
			}
			else if (_inputType == RalsarelInputType.Label)
			{
				var txt = this._editControl as RalsarelLabel;
				Font txtFont = txt.Font;
				if (value)
					txtFont = new Font(txtFont, FontStyle.Bold);
				else
					txtFont = new Font(txtFont, FontStyle.Regular);

				if (this.InvokeRequired)
				{
					this.Invoke(new Action(() =>
					{
						if (txt != null)
							txt.Font = txtFont;
					}));
				}
				else
				{
					if (txt != null)
						txt.Font = txtFont;
				}
			}
		}

		/// <summary>
		/// Sets column 1's size type. For Absolute it rewrites column 0's width from
		/// _firstColumnSize and leaves column 1's width as it was. For Percent it sets column 1's
		/// weight to 100, and AutoSize changes only the type.
		/// </summary>
		public void SetSecondColumnType(SizeType value)
		{
			this.tableLayoutPanel8.ColumnStyles[1].SizeType = value;
			if (value == SizeType.Absolute)
			{
				this.tableLayoutPanel8.ColumnStyles[0].Width = _firstColumnSize;
			}
			else if (value == SizeType.Percent)
			{
				this.tableLayoutPanel8.ColumnStyles[1].Width = 100;
			}
		}

		/// <summary>
		/// Girilen objeyi kontrol tipine göre (ComboBox, ImageComboBoxEdit, StaticComboBox) veri kaynağı olarak bağlar.
		/// </summary>
		/// <param name="bindSource">Binde edilecek obje</param>
		public void SetBinding(object bindSource)
		{
			// Combobox binds the source as an IEnumerable, so a non-enumerable source arrives as
			// null. ImageComboboxEdit appends a List<ImageComboBoxItem> to the existing items, and
			// the static combo kinds hand the source to SetStaticData on the UI thread. Other
			// kinds ignore the call.
			switch (this._inputType)
			{
				case RalsarelInputType.Combobox:
					(this._editControl as RalsarelComboBox)?.Bind(bindSource as IEnumerable);
					break;
				case RalsarelInputType.ImageComboboxEdit:
					var imgCombo = this._editControl as ImageComboBoxEdit;
					if (imgCombo != null)
						imgCombo.Properties.Items.AddRange(bindSource as List<DevExpress.XtraEditors.Controls.ImageComboBoxItem>);
					break;
				case RalsarelInputType.StaticComboBox:
				case RalsarelInputType.StaticComboBoxKullanici:
					var scBox = this._editControl as RalsarelStaticComboBox;
					if (this.InvokeRequired)
						this.Invoke(new Action(() => { scBox?.SetStaticData(bindSource); }));
					else
						scBox?.SetStaticData(bindSource);
					break;
			}
		}

		public void RefreshCariSource()
		{
		}

		/// <summary>
		/// Takes the first entry in the shared page function list with a matching type and copies
		/// its OpSelect into _isAuthenticated. A NaN type, a null list or no match leave the flag
		/// as it was, so none of these lifts an earlier denial.
		/// </summary>
		private void SetAuth()
		{
			if (_authType != AuthenticationFunctionType.NaN)
			{
				if (RALSAREL.Common.StaticData.UserAuthentication.PageFunctionList != null)
				{
					AuthenticationFunction auth = RALSAREL.Common.StaticData.UserAuthentication.PageFunctionList.FirstOrDefault(x => x.FunctionType == _authType);
					if (auth != null)
						_isAuthenticated = auth.OpSelect;
				}
			}
		}

		/// <summary>
		/// value must be a Tuple&lt;string,string&gt;: Item1 captions the left box and Item2 the
		/// right. The Panel cast checks that the editor is a Panel.
		/// </summary>
		public void SetMultiCheckBoxContent(object value)
		{
			var panel = this._editControl as Panel;
			if (panel != null)
			{
				Tuple<string, string> content = value as Tuple<string, string>;
				(panel.Controls[0] as RalsarelCheckBox).Text = content.Item1;
				(panel.Controls[1] as RalsarelCheckBox).Text = content.Item2;
			}
		}

		/// <summary>
		/// Only for ImageComboboxEdit: appends the items and sets the image collection that the
		/// items' image indexes refer to.
		/// </summary>
		public void SetImageComboboxEdit(List<DevExpress.XtraEditors.Controls.ImageComboBoxItem> editor, ImageCollection imgList)
		{
			if (_inputType == RalsarelInputType.ImageComboboxEdit)
			{
				var custom = (this._editControl as ImageComboBoxEdit).Properties;
				custom.Items.AddRange(editor);
				custom.SmallImages = imgList;
			}
		}
	}
}
