/*
 * Plain settings class, not an attribute, holding only a date format string.
 */
namespace RALSAREL.Common.Objects.Attributes
{
    public class EJsonSetting
    {
        public string DateFormatString { get; set; }

    }
}
