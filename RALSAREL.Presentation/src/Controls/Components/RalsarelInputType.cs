/*
 * Input editor kinds numbered implicitly by position, with NaN as 0 and the default. Inserting or
 * reordering members renumbers every later one, which matters wherever these numbers are stored or
 * compared. Appending after NumericTextEditTckn keeps existing values unchanged. Each
 * CariAutoComplete kind is a separate member rather than a flag.
 */
namespace RALSAREL.Presentation.Controls.Components
{
    public enum RalsarelInputType
    {
        NaN,
        AutoComplete,
        Checkbox,
        Combobox,
        CariAutoCompleteBanka,
        CariAutoCompleteDepo,
        CariAutoCompleteEczane,
        CariAutoCompleteSaglikTesisi,
        CariAutoCompleteHasta,
        CariAutoCompleteKurum,
        CariAutoCompleteDiger,
        CariAutoCompleteDoktor,
        CariAutoCompleteFirma,
        CariAutoCompleteFaturaCari,
        CariAutoCompleteKullanici,
        CariAutoCompleteBankaKrediKarti,
        CariAutoCompleteBankaPosCihazi,
        DatePicker,
        DatePickerTime,
        DurationEdit,
        ImageComboboxEdit,
        Label,
        LabelNumeric,
        MultiSelectCombobox,
        MultiCheckBox,
        MultiLineTextEdit,
        NumericTextEditIban,
        NumericTextEditInteger,
        NumericTextEditDecimal,
        NumericTextEditPercent,
        NumericTextEditPhone,
        PasswordBox,
        ProductAutoComplete,
        PictureBox,
        SpinEdit,
        StaticComboBox,
        StaticComboBoxKullanici,
        TextEdit,
        TimeSpanEdit,
        TreeList,
        RichTextEdit,
        NumericTextEditTckn
    }
}
