/*
 * Fills two lookup tables once, in the static constructor. One holds daily times in 15-minute
 * steps, and the other holds weekdays numbered 1 (Pazartesi) to 7 (Pazar).
 */
using System;
using System.Collections.Generic;
using RALSAREL.Common.Helpers;

namespace RALSAREL.Common.StaticData.Ayarlar
{
    public static class YedeklemePeriyotlar
    {
        public static Dictionary<decimal, string> GunlukPeriyotlar;

        public static Dictionary<decimal, string> HaftalikPeriyotlar;

        static YedeklemePeriyotlar()
        {
            GunlukPeriyotlar = new Dictionary<decimal, string>();
            HaftalikPeriyotlar = new Dictionary<decimal, string>();

            var timeStart = new TimeSpan(0, 0, 0);
            var timeSteps = new TimeSpan(0, 15, 0);
            // The step is added before storing, so entries start at 00:15. The loop stops when the
            // total reaches one day, which gives 96 entries.
            do
            {
                timeStart = timeStart.Add(timeSteps);

                // hh takes only the hours component, so the final one-day step is stored as the
                // text 00:00. The key comes from the dotted form, such as 01.15.
                GunlukPeriyotlar.Add(timeStart.ToString("hh\\.mm").StrToDecimal(), timeStart.ToString("hh\\:mm"));

            } while (timeStart.Days != 1);

            HaftalikPeriyotlar.Add(1, "Pazartesi");
            HaftalikPeriyotlar.Add(2, "Salı");
            HaftalikPeriyotlar.Add(3, "Çarşamba");
            HaftalikPeriyotlar.Add(4, "Perşembe");
            HaftalikPeriyotlar.Add(5, "Cuma");
            HaftalikPeriyotlar.Add(6, "Cumartesi");
            HaftalikPeriyotlar.Add(7, "Pazar");
        }


    }
}
