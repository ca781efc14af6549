/*
 * Adds one string extension method that forwards the text to the shared StringHelper conversion
 * and returns its result unchanged, including on null.
 */
using RALSAREL.Common.Helpers;

namespace RALSAREL.Entegration.EFaturaEntegrasyon.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Extension form of StringHelper.TurkceKarakterToIngilizceKarakter.
        /// </summary>
        public static string TurkceKarakterToIngilizceKarakter(this string text) => StringHelper.TurkceKarakterToIngilizceKarakter(text);
    }
}
