/*
 * Defines Medula enums and maps a period text back to its IlacPeriod member through the members'
 * Description attributes.
 */
using System;
using System.ComponentModel;

namespace RALSAREL.Common.Objects.Constants.Enums
{
    public class MedulaEnum
    {
        public enum IlacPeriod
        {
            [Description("Günde")]
            Gunde = 3,
            [Description("Haftada")]
            Haftada = 4,
            [Description("Ayda")]
            Ayda = 5,
            [Description("Yılda")]
            Yilda = 6
        }

        /// <summary>
        /// Walks every IlacPeriod member, reads its Description through reflection, and returns the
        /// first whose text equals period exactly, using ordinal, case-sensitive comparison.
        /// "Haftada" gives Haftada (4), while "haftada", an empty string or null match nothing and
        /// end in the thrown Exception.
        /// </summary>
        public static IlacPeriod GetIlacPeriod(string period)
        {
            foreach (IlacPeriod item in Enum.GetValues(typeof(IlacPeriod)))
            {
                var attributes = item.GetType().GetField(item.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
                if(attributes.Length > 0 && (attributes[0] as DescriptionAttribute).Description.Equals(period))
                    return item;
            }
            throw new Exception("Medula Fatura Türü tanımlı değil...");
        }


        /// <summary>
        /// The last two members reuse the numbers 1 and 2 of the ÜTS members, so a value of 1 or 2
        /// cast to this enum cannot tell the two names apart.
        /// </summary>
        public enum SonlandirmaDurum
        {
             [Description("Belirsiz")]
             Belirsiz = 0,
             [Description("ÜTS Bildirimi Yapılmış")]
             UTSBildirimiYapilmis = 1,
             [Description("ÜTS Bildirimi Yapılmamış ")]
             UTSBildirimiYapilmamis = 2,
             /// <summary>
             /// Which finalization a prescription is checked for, as the bits of sonlandirilma_durum:
             /// 2 handed to the patient, 1 finalized on Medula (see SonlandirmaDurumHesapla).
             /// </summary>
             hastaya_teslim = 2,
             medula_journal = 1
        }

    }
}
