/*
 * Defines the shape of one dynamic filter entry and serializes a list of such entries to a JSON
 * string through JsonHelper.
 */
using System.Collections.Generic;
using RALSAREL.Common.Helpers;

namespace RALSAREL.Entegration.EFaturaEntegrasyon.Services.Turkcell
{
    /// <summary>
    /// Turkcell'e gönderilecek dinamik filtre yapısı
    /// </summary>
    public class TurkcellDynamicFilter
    {
        public string category { get; set; }
        public string label { get; set; }
        public string @operator { get; set; }
        public object value { get; set; }
        public ValueDetails valueDetails { get; set; }
    }

    public class ValueDetails
    {
        public string label { get; set; }
        public int id { get; set; }
        public string type { get; set; }
    }

    public static class FilterQueryBuilder
    {
        /// <summary>
        /// Copies the given entries into a new list and serializes that list with JsonHelper's
        /// settings. AddRange throws ArgumentNullException if the argument is null.
        /// </summary>
        public static string BuildFilterQuery(List<TurkcellDynamicFilter> TurkcellDynamicFilter)
        {
            List<TurkcellDynamicFilter> filterList = new List<TurkcellDynamicFilter>();
            filterList.AddRange(TurkcellDynamicFilter);
            
            return JsonHelper.SerializeObjectWithSettings(filterList);
        }
    }
}
