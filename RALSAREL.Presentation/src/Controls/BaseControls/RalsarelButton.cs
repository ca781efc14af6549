/*
 * Extends the DevExpress SimpleButton with designer-visible properties for caption key, color,
 * drop-down look, image and text visibility, size and alignment. Each property setter stores its
 * value and immediately reapplies the matching appearance. Captions, icons and pixel sizes come
 * from Helper.GetObject lookups keyed by strings built from these properties. DefaultText names a
 * caption/icon resource pair, while size and alignment select a "WxH" string that SetSize parses.
 * Several appliers read other stored fields, so the order in which properties are set decides the
 * result: SetButtonStyle reads ButtonColor, SetButtonResource reads the image and text flags, and
 * the size lookups read the alignment or the size.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Image = System.Drawing.Image;
using RALSAREL.Presentation.Resources;

namespace RALSAREL.Presentation.Controls.BaseControls
{
  [ToolboxItem(true)]
  public class RalsarelButton : SimpleButton
  {
    /// <summary>
    /// Backing fields read by the Set* appliers as well as by the property getters, so their stored
    /// values affect later appearance changes.
    /// </summary>
    private bool _isDropDownButton;
    private ButtonColor _buttonColor;
    private ShowImage _imageShow;
    private ShowText _textShow;
    private RalsarelButtonAlignment _buttonAlignment;

    [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
    public string DefaultText
    {
      get { return _defaultValue; }
      set
      {
        // SetButtonResource works from the passed value, so it can run before _defaultValue is
        // stored. An empty or null value leaves caption and image unchanged but is still stored.
        SetButtonResource(value);
        _defaultValue = value;
      }
    }

    [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
    public ButtonColor ButtonColor
    {
      get { return _buttonColor; }
      set
      {
        // Stored before SetButtonColor runs because that method switches on _buttonColor, and the
        // SetButtonStyle call inside it reads ButtonColor to pick the White-specific border.
        _buttonColor = value;
        SetButtonColor();
      }
    }

    [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
    public bool IsDropDownButton
    {
      get { return _isDropDownButton; }
      set
      {
        _isDropDownButton = value;
        SetButtonStyle(value);
      }
    }

    [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
    public ShowImage ImageShow
    {
      get { return _imageShow; }
      set
      {
        _imageShow = value;
        // Stored first so that SetButtonResource, reached for any value other than No, checks the
        // new setting before assigning the icon.
        SetButtonImage(value);
      }
    }

    [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
    public ShowText TextShow
    {
      get { return _textShow; }
      set
      {
        _textShow = value;
        SetButtonText(value);
      }
    }

    [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
    public RalsarelButtonSize ButtonSize
    {
      get { return _buttonSize; }
      set
      {
        // SetButtonSize takes the new size as a parameter and pairs it with the current
        // _buttonAlignment. Setting ButtonAlignment afterwards recomputes the size for the new
        // orientation.
        SetButtonSize(value);
        _buttonSize = value;
      }
    }

    [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
    public RalsarelButtonAlignment ButtonAlignment
    {
      get { return _buttonAlignment; }
      set
      {
        // SetButtonAlignment takes the alignment from value and the size from the ButtonSize
        // property, so _buttonAlignment can be stored afterwards.
        SetButtonAlignment(value);
        _buttonAlignment = value;
      }
    }


    /// <summary>
    /// Field initializers run before the constructor body, so a new button reports an empty
    /// DefaultText and a Medium ButtonSize, even though no Medium size lookup has been applied.
    /// </summary>
    private string _defaultValue = "";
    private RalsarelButtonSize _buttonSize =  RalsarelButtonSize.Medium;
      
    public RalsarelButton()
    {
      // The blue is painted directly rather than through ButtonColor, so _buttonColor keeps its
      // enum default until that property is set.
      Appearance.BackColor = Color.FromArgb(1, 115, 199);
      Appearance.BackColor2 = Color.FromArgb(1, 115, 199);
      Appearance.ForeColor = Color.White;
      Appearance.Options.UseBackColor = true;
      Appearance.Options.UseForeColor = true;
      Appearance.Options.UseTextOptions = true;
      BackgroundImageLayout = ImageLayout.None;
      // _isDropDownButton is still false here, so this applies a non-drop-down style. Its border
      // then depends on whether ButtonColor's default value is White.
      SetButtonStyle(_isDropDownButton);
      LookAndFeel.SkinName = "Office 2013";
      LookAndFeel.Style = LookAndFeelStyle.Flat;
      // This is a fixed starting size; no size resource is read until ButtonSize or
      // ButtonAlignment is set.
      Size = new System.Drawing.Size(100,25);
    }

    /// <summary>
    /// Picks a border and vertical text alignment from the drop-down flag and the current color.
    /// Any drop-down button gets UltraFlat with bottom-aligned text, whatever its color. A plain
    /// button gets no border unless its color is White, which gets the Office2003 border.
    /// </summary>
    private void SetButtonStyle(bool value)
    {
      if (value && ButtonColor != ButtonColor.White)
      {

        ButtonStyle = BorderStyles.UltraFlat;
        Appearance.TextOptions.VAlignment = VertAlignment.Bottom;
      }
      else if (!value && ButtonColor != ButtonColor.White)
      {
        ButtonStyle = BorderStyles.NoBorder;
        Appearance.TextOptions.VAlignment = VertAlignment.Default;
      }
      else if (!value && ButtonColor == ButtonColor.White)
      {
        ButtonStyle = BorderStyles.Office2003;
        Appearance.TextOptions.VAlignment = VertAlignment.Default;
      }
      else
      {
        ButtonStyle = BorderStyles.UltraFlat;
        Appearance.TextOptions.VAlignment = VertAlignment.Bottom;
      }
    }

    /// <summary>
    /// Gives BackColor and BackColor2 the same value for a solid fill, then reapplies the style
    /// because SetButtonStyle treats White differently. Only the White case sets BorderColor, so
    /// switching to another color later leaves the grey BorderColor in Appearance. A value outside
    /// the listed cases matches no branch and changes nothing.
    /// </summary>
    private void SetButtonColor()
    {
      switch (_buttonColor)
      {
        case ButtonColor.Blue:
          Appearance.BackColor = Color.FromArgb(70, 131, 222);
          Appearance.BackColor2 = Color.FromArgb(70, 131, 222);
          Appearance.ForeColor = Color.White;
          SetButtonStyle(_isDropDownButton);
          break;
        case ButtonColor.Gray:
          Appearance.BackColor = Color.FromArgb(105, 105, 105);
          Appearance.BackColor2 = Color.FromArgb(105, 105, 105);
          Appearance.ForeColor = Color.White;
          SetButtonStyle(_isDropDownButton);
          break;
        case ButtonColor.Green:
          Appearance.BackColor = Color.FromArgb(62, 134, 87);
          Appearance.BackColor2 = Color.FromArgb(62, 134, 87);
          Appearance.ForeColor = Color.White;
          SetButtonStyle(_isDropDownButton);
          break;
        case ButtonColor.Orange:
          Appearance.BackColor = Color.FromArgb(220, 144, 102);
          Appearance.BackColor2 = Color.FromArgb(220, 144, 102);
          Appearance.ForeColor = Color.White;
          SetButtonStyle(_isDropDownButton);
          break;
        case ButtonColor.Purple:
          Appearance.BackColor = Color.FromArgb(122, 87, 159);
          Appearance.BackColor2 = Color.FromArgb(122, 87, 159);
          Appearance.ForeColor = Color.White;
          SetButtonStyle(_isDropDownButton);
          break;
        case ButtonColor.Red:
          Appearance.BackColor = Color.FromArgb(196, 58, 72);
          Appearance.BackColor2 = Color.FromArgb(196, 58, 72);
          Appearance.ForeColor = Color.White;
          SetButtonStyle(_isDropDownButton);
          break;
        case ButtonColor.Yellow:
          Appearance.BackColor = Color.FromArgb(199, 164, 21);
          Appearance.BackColor2 = Color.FromArgb(199, 164, 21);
          Appearance.ForeColor = Color.White;
          SetButtonStyle(_isDropDownButton);
          break;
        case ButtonColor.White:
          Appearance.BackColor = Color.White;
          Appearance.BackColor2 = Color.White;
          Appearance.ForeColor = Color.FromArgb(100, 100, 100);
          Appearance.BorderColor = Color.FromArgb(100, 100, 100);
          SetButtonStyle(_isDropDownButton);
          break;
      }
        }
    
    /// <summary>
    /// Builds two lookup keys from the text; for example, "Save" gives "Text_Save" for the caption
    /// and "Icon_Save" for the bitmap. The image is replaced only when a bitmap comes back and
    /// images are allowed. The caption is assigned whenever text is allowed, whatever the lookup
    /// returned.
    /// </summary>
    private void SetButtonResource(string text)
    {
      if (!string.IsNullOrEmpty(text))
      {
        var caption = Helper.GetObject<string>("Text_" + text);
        var image = Helper.GetObject<Bitmap>("Icon_" + text);
        if (image != null)
        {
          // _imageShow is stored by the ImageShow setter before this runs, so the check uses the
          // new image setting.
          if (_imageShow == ShowImage.Yes || _imageShow == ShowImage.Default)
            Image = image;
        }
        // Reads _textShow, which the TextShow setter stores before this runs. The check
        // therefore uses the new text setting.
        if (_textShow == ShowText.Yes || _textShow == ShowText.Default)
          Text = caption;
      }
    }

    /// <summary>
    /// Any value other than No reloads both image and caption from DefaultText. Changing ImageShow
    /// can therefore also reset Text to the resource caption when TextShow allows it.
    /// </summary>
    private void SetButtonImage(ShowImage image)
    {
      if (image == ShowImage.No) Image = null;
      else
        SetButtonResource(DefaultText);
    }

    /// <summary>
    /// No blanks the caption. Any other value reloads from DefaultText, which can also put the icon
    /// back if ImageShow allows it.
    /// </summary>
    private void SetButtonText(ShowText text)
    {
      if (text == ShowText.No) Text = "";
      else
        SetButtonResource(DefaultText);
    }

      /// <summary>
      /// The current _buttonAlignment chooses the key family: Vertical uses the Vertical* keys, and
      /// any other alignment uses the Horizontal* keys. A size value that matches none of the
      /// branches leaves Width and Height unchanged.
      /// </summary>
      private void SetButtonSize(RalsarelButtonSize value)
      {
          if (_buttonAlignment == RalsarelButtonAlignment.Vertical)
          {
              if (value == RalsarelButtonSize.ExtraLarge)
              {
                  SetSize(Helper.GetObject<string>("VerticalButtonSizeExtraLarge"));
              }
              else if (value == RalsarelButtonSize.Large)
              {
                  SetSize(Helper.GetObject<string>("VerticalButtonSizeLarge"));
              }
              else if (value == RalsarelButtonSize.Medium)
              {
                  SetSize(Helper.GetObject<string>("VerticalButtonSizeMedium"));
              }
              else if (value == RalsarelButtonSize.Small)
              {
                  SetSize(Helper.GetObject<string>("VerticalButtonSizeSmall"));
              }
              if (value == RalsarelButtonSize.ContainerFill)
              {
                  SetSize(Helper.GetObject<string>("HorizontalButtonSizeContainerFill"));
              }
          }
          else
          {
              if (value == RalsarelButtonSize.ExtraLarge)
              {
                  SetSize(Helper.GetObject<string>("HorizontalButtonSizeExtraLarge"));
              }
              else if (value == RalsarelButtonSize.Large)
              {
                  SetSize(Helper.GetObject<string>("HorizontalButtonSizeLarge"));
              }
              else if (value == RalsarelButtonSize.Medium)
              {
                  SetSize(Helper.GetObject<string>("HorizontalButtonSizeMedium"));
              }
              else if (value == RalsarelButtonSize.Small)
              {
                  SetSize(Helper.GetObject<string>("HorizontalButtonSizeSmall"));
              }
              if (value == RalsarelButtonSize.ContainerFill)
              {
                  SetSize(Helper.GetObject<string>("HorizontalButtonSizeContainerFill"));
              }
          }
      }

    /// <summary>
    /// Sets image placement first (TopCenter puts the icon above the caption for Vertical, None
    /// otherwise), then resizes using the alignment-specific key for the current ButtonSize. This
    /// keeps size and alignment applied together whichever of the two properties is set last.
    /// </summary>
    private void SetButtonAlignment(RalsarelButtonAlignment value)
    {
      if (value == RalsarelButtonAlignment.Vertical)
      {
        ImageToTextAlignment = ImageAlignToText.TopCenter;
        if (ButtonSize == RalsarelButtonSize.ExtraLarge)
        {
          SetSize(Helper.GetObject<string>("VerticalButtonSizeExtraLarge"));
        }
        else if (ButtonSize == RalsarelButtonSize.Large)
        {
          SetSize(Helper.GetObject<string>("VerticalButtonSizeLarge"));
        }
        else if (ButtonSize == RalsarelButtonSize.Medium)
        {
          SetSize(Helper.GetObject<string>("VerticalButtonSizeMedium"));
        }
        else if (ButtonSize == RalsarelButtonSize.Small)
        {
          SetSize(Helper.GetObject<string>("VerticalButtonSizeSmall"));
        }
        else if (ButtonSize == RalsarelButtonSize.ContainerFill)
        {
          SetSize(Helper.GetObject<string>("VerticalButtonSizeExtraLarge"));
        }
      }
      else
      {
        ImageToTextAlignment = ImageAlignToText.None;
        if (ButtonSize == RalsarelButtonSize.ExtraLarge)
        {
          SetSize(Helper.GetObject<string>("HorizontalButtonSizeExtraLarge"));
        }
        else if (ButtonSize == RalsarelButtonSize.Large)
        {
          SetSize(Helper.GetObject<string>("HorizontalButtonSizeLarge"));
        }
        else if (ButtonSize == RalsarelButtonSize.Medium)
        {
          SetSize(Helper.GetObject<string>("HorizontalButtonSizeMedium"));
        }
        else if (ButtonSize == RalsarelButtonSize.Small)
        {
          SetSize(Helper.GetObject<string>("HorizontalButtonSizeSmall"));
        }
        else if (ButtonSize == RalsarelButtonSize.ContainerFill)
        {
          SetSize(Helper.GetObject<string>("HorizontalButtonSizeContainerFill"));
        }
      }
    }

      /// <summary>
      /// Parses a "width x height" string; for example, "120x40" splits into ["120","40"], giving
      /// Width 120 and Height 40. A string without 'x' yields one element, so reading index 1
      /// throws IndexOutOfRangeException. Non-numeric parts make Convert.ToInt32 throw
      /// FormatException, and a null string throws on Split.
      /// </summary>
      private void SetSize(string size)
      {
          var dimension=size.Split('x');
          int height = Convert.ToInt32(dimension[1]);
          int width = Convert.ToInt32(dimension[0]);
          Height = height;
          Width = width;
      }

      /// <summary>
      /// Adds nothing to the base disposal.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
          base.Dispose(disposing);
      }
  }
}
