/*
 * Turns POS status values into display text in two ways. The extension method reads a
 * [Description] attribute from an enum member through reflection. The constants class looks up
 * string status codes in a fixed dictionary of labels. The dictionary is also exposed as a whole,
 * and it is the same instance that GetDescription reads.
 */
using System.Collections.Generic;

namespace RALSAREL.Common.Objects.Constants.Enums
{
    public static class EczaciPOSDurumEnumsExtensions
    {
        public static string GetDescription(this EczaciPOSDurumEnums.EczaciPOSDurum status)
        {
            // Requires status to be a named member of the enum. ToString of a defined value yields
            // its member name, which is the field name GetField looks for.
            var field = status.GetType().GetField(status.ToString());
            var attributes = (System.ComponentModel.DescriptionAttribute[])field.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
            // A member without a [Description] attribute falls back to its member name.
            if (attributes.Length == 0)
            {
                return status.ToString();
            }

            return attributes[0].Description;
        }
    }

    public class EczaciPOSDurumConstants
    {
        /// <summary>
        /// Keyed by the status codes declared below. Those are compile-time constants, so declaring
        /// them after this initializer still gives the keys their values. The table also holds an
        /// entry for the empty string.
        /// </summary>
        private static Dictionary<string, string> eczaciPosDurumPairs = new Dictionary<string, string>{
            { "", "Tümü" },
            {PENDING, "Bekleyen"},
            {ON_TERMINAL, "Terminalde"},
            {CANCELLED, "İptal Edildi"},
            {IN_PROGRESS, "Ödeme İşlemi Devam Ediyor"},
            {FAILED, "Başarısız"},
            {SUCCESS, "Başarılı"},
            {ABORTED, "TerkEdildi"},
            {SALE_CANCEL_PENDING, "Satış İptal Bekleyen"},
            {SALE_CANCEL_ON_TERMINAL, "Satış İptal Terminalde"},
            {SALE_CANCEL_FAILED, "Satış İptal Başarısız"},
            {SALE_CANCELLED, "Satış İptal Edildi"},
            {SALE_CANCEL_SUCCESS, "Satış İptal Başarılı"},
            {ECZACIPOS_KUYRUGUNDA_BEKLIYOR, "EczacıPos Kayıt Kuyruğunda Bekliyor"},
            {ECZACIPOS_KAYIT_HATASI, "EczacıPos Kayıt Hatası"},
        };

        public const string PENDING = "PENDING";
        public const string ON_TERMINAL = "ON_TERMINAL";
        public const string CANCELLED = "CANCELLED";
        public const string IN_PROGRESS = "IN_PROGRESS";
        public const string FAILED = "FAILED";
        public const string SUCCESS = "SUCCESS";
        public const string ABORTED = "ABORTED";
        public const string SALE_CANCEL_PENDING = "SALE_CANCEL_PENDING";
        public const string SALE_CANCEL_ON_TERMINAL = "SALE_CANCEL_ON_TERMINAL";
        public const string SALE_CANCEL_FAILED = "SALE_CANCEL_FAILED";
        public const string SALE_CANCELLED = "SALE_CANCELLED";
        public const string SALE_CANCEL_SUCCESS = "SALE_CANCEL_SUCCESS";
        public const string ECZACIPOS_KUYRUGUNDA_BEKLIYOR = "ECZACIPOS_KUYRUGUNDA_BEKLIYOR";
        public const string ECZACIPOS_KAYIT_HATASI = "ECZACIPOS_KAYIT_HATASI";

        /// <summary>
        /// Uses the dictionary indexer, so a code missing from the table throws
        /// KeyNotFoundException, and a null code throws ArgumentNullException.
        /// </summary>
        public static string GetDescription(string durum)
        {
            return eczaciPosDurumPairs[durum];
        }

        /// <summary>
        /// Returns the live dictionary rather than a copy. Any entry a caller adds, changes or
        /// removes also changes what GetDescription returns.
        /// </summary>
        public static Dictionary<string, string> PosDurumlari
        {
            get
            {
                return eczaciPosDurumPairs;
            }
        }
    }
}
