using System.Globalization;

namespace RALSAREL.Common.Helpers
{
    public static class MoneyHelper
    {
        /// <summary>An amount as Turkish money text: 1234.5 gives "1.234,50 ₺".</summary>
        public static string MoneyConverter(decimal amount)
        {
            return amount.ToString("N2", new CultureInfo("tr-TR")) + " ₺";
        }
    }
}
