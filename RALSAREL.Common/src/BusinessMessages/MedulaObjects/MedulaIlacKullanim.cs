/*
 * Parses a space-separated usage string into period, dose and unit fields inside the constructor.
 */
using System;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    public class MedulaIlacKullanim
    {
        public string PeriyotTekrar = "1";
        public string PeriyotTanim;
        public int PeriyotKod;
        public string DozMiktar;
        public string DozOlcu;

        public MedulaIlacKullanim(string tedaviSemaFormat)
        {
            if (!string.IsNullOrEmpty(tedaviSemaFormat))
            {
                // Splits on ordinary and non-breaking spaces. Doubled spaces yield empty tokens
                // and change the count, so that input matches neither branch and keeps the
                // defaults: PeriyotTekrar "1", PeriyotKod 0, the rest null.
                string[] kullanim = tedaviSemaFormat.Split(new char[] { ' ', '\u00A0' });
                if (kullanim.Length == 4)
                {
                    // For four tokens "a b c d", a is the period, b the dose, c is skipped and d
                    // the unit. In d, '.' becomes ',', so "0.5" becomes "0,5".
                    PeriyotTanim = kullanim[0];
                    PeriyotKod = (int)RALSAREL.Common.Objects.Constants.Enums.MedulaEnum.GetIlacPeriod(PeriyotTanim);
                    DozMiktar = kullanim[1];
                    DozOlcu = kullanim[3].Replace('.', ',');
                }
                else if (kullanim.Length == 5)
                {
                    // Five tokens add a leading repeat count; the fourth token is skipped.
                    PeriyotTekrar = kullanim[0];
                    PeriyotTanim = kullanim[1];
                    PeriyotKod = (int)RALSAREL.Common.Objects.Constants.Enums.MedulaEnum.GetIlacPeriod(PeriyotTanim);
                    DozMiktar = kullanim[2];
                    DozOlcu = kullanim[4].Replace('.', ',');
                }
            }
        }
    }
}
