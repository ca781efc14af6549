using System;
using System.Linq;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Helpers;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;

namespace RALSAREL.Common.Objects.Product
{
    /// <summary>
    /// SearchText is derived once from urun_adi through the local ToUpperCaseString, not the shared
    /// UppercaseHelper.
    /// </summary>
    [Serializable]
    [DataContract()]
    /// <summary>
    /// Mustahzar listesi için kullanılan ürün nesnesi. Sadece Temel bilgiler tutulur. ralsarel_view_mustahzar_static_data adlı view üzerinden doldurulur.
    /// </summary>
    public class MustahzarTemel : DataBaseTypes.ralsarel_view_mustahzar_static_data
    {
        [DataMember()]
        public string SearchText { set; get; }

        /// <summary>
        /// Constructor
        /// </summary>
        public MustahzarTemel()
        {
            this.PropertyChanged += MustahzarTemel_PropertyChanged;
        }

        /// <summary>
        /// Türkçe karakter ve büyük küçük harf ile ilgili sorunlar silinsin diye alanlar düzenleniyor. Urun Adi için kullanıyoruz.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MustahzarTemel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only the first urun_adi change sets SearchText; the handler then detaches itself.
            if (e.PropertyName == "urun_adi")
            {
                SearchText = urun_adi != null ? MustahzarTemel.ToUpperCaseString(urun_adi) : urun_adi;
                this.PropertyChanged -= MustahzarTemel_PropertyChanged;
            }
        }

        /// <summary>
        /// Türkçe karakter düzelterek uppercase yapma fonksiyonu.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string ToUpperCaseString(string input)
        {
            // Turkish letters are mapped to ASCII first, then ToUpper runs with the current
            // culture; for example "çiğ ılık" becomes "CIG ILIK", so search matches regardless of
            // case or accents.
            return strtr(strtr(input, "ğüşıiçöĞÜŞİÇÖ", "GUSIICOGUSICO").ToUpper(), "O", "O");
        }

        /// <summary>
        /// Regex ile karakterleri karşılıkları ile değiştirme fonksiyonu.
        /// </summary>
        /// <param name="str"></param>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <returns></returns>
        public static string strtr(string str, string from, string to)
        {
            // The from string is placed inside a regex character class, so it must not hold
            // characters that are special there, such as "]", "\" or "^".
            return Regex.Replace(str, String.Format("[{0}]", from), match =>
            {
                var s = match.Value;
                // Each match is one character of from; its position selects the replacement in to,
                // so to must be at least as long as from.
                var i = from.IndexOf(s);
                return to[i].ToString();
            });
        }
    }
}
