/*
 * Column data kinds. Decimal, not NotSet, is 0 and therefore the default value.
 */
namespace RALSAREL.Presentation.Controls.Components
{
    public enum RalsarelGridColumnDataType
    {
        Decimal,
        Integer,
        Datetime,
        NotSet,
        RowNumber
    }
}
