/*
 * A combo box that binds key/value pairs from dictionaries, draws its own flat border on each
 * paint, takes its size from resource strings, and offers thread-marshalled wrappers for Text,
 * SelectedIndex and SelectedValue. Setting ComboBoxType to Kullanici starts an asynchronous user
 * query through RalsarelStaticComboBoxFunctions. The query's callback builds an int-to-name
 * dictionary, binds it with SetStaticData, and selects either key 0 or the current user id through
 * SelectedValueAsycControl. The constructor wires the combo and its functions object to point at
 * each other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RALSAREL.Common.StaticData;
using RALSAREL.Presentation.Starter.Helper;

namespace RALSAREL.Presentation.Controls.Components
{
   [ToolboxItem(true)]
   public class RalsarelStaticComboBox : ComboBox
   {
      private bool _drawBorder = true;
      /// <summary>
      /// Read once, when the control is constructed. WndProc uses it as the drop-down button's
      /// width when drawing the separator line.
      /// </summary>
      private readonly int _buttonWidth = SystemInformation.HorizontalScrollBarArrowWidth;

      /// <summary>
      /// The Win32 WM_PAINT message id.
      /// </summary>
      private const int WmPaint = 0x000F;

      private RalsarelStaticComboBoxFunctions _functions;

      [DefaultValue(false)]
      [Browsable(true)]
      [EditorBrowsable(EditorBrowsableState.Always)]
      public bool DrawBorder
      {
         get { return _drawBorder; }

         set { _drawBorder = value; }
      }

      private RalsarelComboBoxType _comboboxType;
      private BaseControls.RalsarelTextBoxSize _comboboxSize = BaseControls.RalsarelTextBoxSize.Medium;

      /// <summary>
      /// The border is drawn after base handling so it lands on top of the native painting.
      /// Example: a 120x21 combo gets a rectangle from (0,0) to (119,20), and with a 17-pixel
      /// button a vertical line at x=103.
      /// </summary>
      protected override void WndProc(ref Message m)
      {
         base.WndProc(ref m);

         if(m.Msg == WmPaint && _drawBorder)
         {
            using(Graphics g = Graphics.FromHwnd(Handle))
            {
               using(Pen pen = new Pen(Color.FromArgb(100, 100, 100)))
               {
                  g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                  g.DrawLine(pen, Width - _buttonWidth, 0, Width - _buttonWidth, Height);
               }
            }
         }
      }

      [DefaultValue(BaseControls.RalsarelTextBoxSize.Medium)]
      [Browsable(true)]
      [EditorBrowsable(EditorBrowsableState.Always)]
      public BaseControls.RalsarelTextBoxSize ComboboxSize
      {
         get { return _comboboxSize; }

         // The resize is applied before the field is stored, with no comparison, so assigning the
         // same size again resizes again.
         set
         {
            SetTextBoxSize(value);
            _comboboxSize = value;
         }
      }

      public string TextAsycControl
      {
         get
         {
            string text;

            // Invoke blocks until the UI thread has run the lambda, so the captured local already
            // holds the UI value when it is returned. The initial empty string is always
            // overwritten before that.
            if(InvokeRequired)
            {
               text = string.Empty;

               Invoke(new Action(() =>
               {
                  text = Text;
               }));

               return text;
            }

            return Text;
         }
         set
         {
            if(InvokeRequired)
            {
               Invoke(new Action(() =>
               {
                  Text = value;
               }));

               return;
            }

            Text = value;
         }
      }

      public int SelectedIndexAsycControl
      {

         get
         {
            int selectedIndex;

            // The initial 0 is overwritten inside the blocking Invoke before the value is
            // returned.
            if(InvokeRequired)
            {
               selectedIndex = 0;

               Invoke(new Action(() =>
               {
                  selectedIndex = SelectedIndex;
               }));

               return selectedIndex;
            }

            return SelectedIndex;
         }
         set
         {
            if(InvokeRequired)
            {
               Invoke(new Action(() =>
               {
                  SelectedIndex = value;
               }));

               return;
            }

            SelectedIndex = value;
         }
      }

      public object SelectedValueAsycControl
      {
         get
         {
            object selectedValue;

            if(InvokeRequired)
            {
               // The initial 0 is overwritten inside the blocking Invoke before the value is
               // returned.
               selectedValue = 0;

               Invoke(new Action(() =>
               {
                  selectedValue = SelectedValue;
               }));

               return selectedValue;
            }

            return SelectedValue;
         }
         // Off the UI thread, when the current value is an int, the new value goes through
         // Convert.ToInt32; otherwise it is assigned as is. On the UI thread, an int current value
         // also converts the new value, and a string current value with a null new value becomes
         // string.Empty. Example: current 3 and new value "5" select key 5. Current 3 and null
         // select key 0, because Convert.ToInt32(null) is 0.
         set
         {
            if(InvokeRequired)
            {
               Invoke(new Action(() =>
               {
                  if(SelectedValue != null
                     && SelectedValue is int)
                     SelectedValue = Convert.ToInt32(value);
                  else
                     SelectedValue = value;
               }));

               return;
            }

            if(SelectedValue is int)
               SelectedValue = Convert.ToInt32(value);
            else if(SelectedValue is int && SelectedValue == null)
               SelectedValue = Convert.ToInt32(value);
            else if(SelectedValue is string && value == null)
               SelectedValue = string.Empty;
            else
               SelectedValue = value;
         }
      }

      /// <summary>
      /// Each size reads a resource string that SetSize parses. A value outside the five listed
      /// cases changes nothing.
      /// </summary>
      private void SetTextBoxSize(BaseControls.RalsarelTextBoxSize value)
      {
         switch(value)
         {
            case BaseControls.RalsarelTextBoxSize.ExtraLarge:
               SetSize(RALSAREL.Presentation.Resources.Helper.GetObject<string>("TextBoxSizeExtraLarge"));
               break;
            case BaseControls.RalsarelTextBoxSize.Large:
               SetSize(RALSAREL.Presentation.Resources.Helper.GetObject<string>("TextBoxSizeLarge"));
               break;
            case BaseControls.RalsarelTextBoxSize.Medium:
               SetSize(RALSAREL.Presentation.Resources.Helper.GetObject<string>("TextBoxSizeMedium"));
               break;
            case BaseControls.RalsarelTextBoxSize.Small:
               SetSize(RALSAREL.Presentation.Resources.Helper.GetObject<string>("TextBoxSizeSmall"));
               break;
            case BaseControls.RalsarelTextBoxSize.ExtraSmall:
               SetSize(RALSAREL.Presentation.Resources.Helper.GetObject<string>("TextBoxSizeSmall"));
               break;
         }
      }

      /// <summary>
      /// RalsarelStaticComboBoxFunctions reads this field to decide whether key 0 is added to the
      /// list and selected.
      /// </summary>
      public bool tumuBilgisiGoster = true;
      [Browsable(true)]
      [EditorBrowsable(EditorBrowsableState.Always)]
      public RalsarelStaticComboBox()
      {
         FlatStyle = FlatStyle.Flat;

         // These names match the Key and Value properties of the KeyValuePair items that
         // SetStaticData binds.
         DisplayMember = "Value";
         ValueMember = "Key";

         _functions = new RalsarelStaticComboBoxFunctions();

         // Links the two objects both ways, so the transaction callback can bind data and change
         // the selection on this combo.
         _functions.ComboBox = this;
      }

      [DefaultValue(true)]
      [Browsable(true)]
      [EditorBrowsable(EditorBrowsableState.Always)]
      public RalsarelComboBoxType ComboBoxType
      {
         get { return _comboboxType; }

         set
         {
            // Binding runs before the field is stored. Only Kullanici loads anything; any other
            // type leaves the items unchanged.
            BindType(value);
            _comboboxType = value;
         }
      }

      [DefaultValue(true)]
      [Browsable(true)]
      [EditorBrowsable(EditorBrowsableState.Always)]
      public bool TumuBilgisiGoster
      {
         get { return tumuBilgisiGoster; }

         set
         {
            BindType(_comboboxType);
            tumuBilgisiGoster = value;
         }
      }

      private void SetTumuBilgisiGoster(bool value)
      {
      }

      public void SetStaticData(Dictionary<string, string> staticList)
      {
         // ToList turns the dictionary into a list of KeyValuePair items that the combo can bind.
         // A null dictionary clears the binding.
         DataSource = staticList != null ? staticList.ToList() : null;
      }

      public void SetStaticData(Dictionary<int, string> staticList)
      {
         DataSource = staticList != null ? staticList.ToList() : null;
      }

      private void SetSize(string size)
      {
         // The resource text has the form width, lowercase x, height. For example, "150x21" gives
         // Width 150 and Height 21. Text without an x throws IndexOutOfRangeException at index 1,
         // and non-numeric parts throw FormatException.
         var tempSizeList = size.Split('x');
         var height = Convert.ToInt32(tempSizeList[1]);
         var width = Convert.ToInt32(tempSizeList[0]);

         Height = height;
         Width = width;
      }

      public void SetStaticData(Dictionary<string, int> staticList)
      {
         // The string is the key here, so the members are swapped and set before DataSource so
         // that the bind uses them. The other typed overloads do not reset the members, while
         // SetStaticData(object) sets them in every case.
         DisplayMember = "Key";
         ValueMember = "Value";

         DataSource = staticList != null ? staticList.ToList() : null;
      }

      /// <summary>
      /// Checks the runtime type against four dictionary types in order. Any other type, including
      /// null, clears DataSource.
      /// </summary>
      public void SetStaticData(object dataSource)
      {
         if(dataSource is Dictionary<int, string>)
         {
            DataSource = ((Dictionary<int, string>)dataSource).ToList();
            DisplayMember = "Value";
            ValueMember = "Key";
         }
         else if(dataSource is Dictionary<string, int>)
         {
            DisplayMember = "Key";
            ValueMember = "Value";
            DataSource = ((Dictionary<string, int>)dataSource).ToList();
         }
         else if(dataSource is Dictionary<string, string>)
         {
            DisplayMember = "Value";
            ValueMember = "Key";
            DataSource = ((Dictionary<string, string>)dataSource).ToList();
         }
         else if(dataSource is Dictionary<decimal, string>)
         {
            DataSource = ((Dictionary<decimal, string>)dataSource).ToList();
            DisplayMember = "Value";
            ValueMember = "Key";
         }
         else
         {
            DataSource = null;
         }
      }

      private void BindType(RalsarelComboBoxType type)
      {
         if(type == RalsarelComboBoxType.Kullanici)
         {
            _functions.GetUsers();
         }
      }

      private void InitializeComponent()
      {
         SuspendLayout();
         DropDownStyle = ComboBoxStyle.DropDownList;
         FlatStyle = FlatStyle.Flat;
         FormattingEnabled = true;
         
         ResumeLayout(false);
      }
   }

   /// <summary>
   /// Loads the users for the combo through an asynchronous transaction. ComboBox must be assigned
   /// before GetUsers is called, because the callback uses it.
   /// </summary>
   public class RalsarelStaticComboBoxFunctions : RalsarelFunction
   {
      public RalsarelStaticComboBox ComboBox { get; set; }

      public void GetUsers()
      {
         CallTransactionAsync<Business.Transactions.Users.RalsarelUsersSelectAllTransaction>(
             new Common.BusinessMessages.CommonMessages.ObjectSelectAllRequest(),
             OnTransactionCompleted, null);
      }

      /// <summary>
      /// Example: users with ids 4 and 7, with tumuBilgisiGoster true, give keys 0, 4 and 7 and
      /// select 0. With it false, only 4 and 7 are bound and the current user's id is selected.
      /// Dictionary.Add throws ArgumentException on a repeated id, or on id 0 when the key 0 entry
      /// is already present.
      /// </summary>
      private void OnTransactionCompleted(object sender, Business.Transactions.BaseClasses.Objects.TransactionCompletedEventArgs args)
      {
         if(args != null
            && args.TransactionResponse.IsTransactionSuccess)
         {

            var allResponse = args.TransactionResponse as Common.BusinessMessages.CommonMessages.ObjectSelectAllResponse;

            if(allResponse != null)
            {
               // If the result is not a user array, items is null and only the optional key 0
               // entry is bound.
               var items = allResponse.SelectedAllItem as Common.Objects.DataBaseTypes.ralsarel_tbl_kullanicilar[];

               var dictionary = new Dictionary<int, string>();

               if(ComboBox.tumuBilgisiGoster)
                  dictionary.Add(0, "Tümü");


               if(items != null)
               {
                  foreach(var item in items)
                  {
                     dictionary.Add((int)item.id, item.kullanici_adi);
                  }
               }

               // Because the selection goes through SelectedValueAsycControl, it is marshalled to
               // the UI thread if this callback runs on another thread.
               ComboBox.SetStaticData(dictionary);
               //kullanıcı girişi yapanin bilgileri getirmek için
               if(ComboBox.tumuBilgisiGoster)
                  ComboBox.SelectedValueAsycControl = 0;
               else
                  ComboBox.SelectedValueAsycControl = User.UserId;
            }
         }
      }
   }
}
