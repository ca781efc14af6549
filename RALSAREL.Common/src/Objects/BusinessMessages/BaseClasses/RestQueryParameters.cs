using System.Linq;

namespace RALSAREL.Common.Objects.BusinessMessages.BaseClasses
{
    /// <summary>
    /// Uses reflection, so every public property is written, in reflection order.
    /// </summary>
    public abstract class RestQueryParameters
    {
        /// <summary>
        /// Tüm public property'leri ad=değer çiftleri olarak "&amp;" ile birleştirip sorgu metni üretir.
        /// Örnek: username=...&amp;email=...&amp;status=...
        /// </summary>
        public string ToQueryParams() =>
            string.Join("&", GetType().GetProperties().ToList()
                .Select(p => $"{p.Name}={System.Uri.EscapeDataString($"{p.GetValue(this, null)}")}").ToArray());
    }
}
