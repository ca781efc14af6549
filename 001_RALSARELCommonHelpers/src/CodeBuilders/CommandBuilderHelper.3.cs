using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.Commercial.Bill;

namespace RALSAREL.Common.Helpers.CodeBuilders
{
    public static partial class CommandBuilderHelper
    {
        public static string GetKarekodZorunlulukUpdateCommand(FaturaUpdateRequest fRequest)
        {

            // Only lines with at least one QR code count, and duplicate product ids are dropped
            // before building the command.
            return KarekodZorunlulukKomutOlustur(fRequest.FaturaKalemler.Where(y => (y.QRCodes != null && y.QRCodes.Count > 0)).Select(x => x.KalemBilgi).Select(ex => ex.urun_id).Distinct().ToList());
        }

        public static string GetKarekodZorunlulukUpdateCommand(FaturaListUpdateRequest fRequest)
        {
            // Lines from all invoices are pooled first, so an id shared across invoices appears
            // only once.
            return KarekodZorunlulukKomutOlustur(fRequest.GuncellemeFaturalari.SelectMany(z => z.FaturaKalemler).Where(y => (y.QRCodes != null && y.QRCodes.Count > 0)).Select(x => x.KalemBilgi).Select(ex => ex.urun_id).Distinct().ToList());
        }

        private static string KarekodZorunlulukKomutOlustur(List<Int32> urunIdList)
        {
            String i = string.Empty;
            string listString = string.Empty;
            // A null or empty list yields an empty string rather than a statement.
            if (urunIdList != null && urunIdList.Count > 0)
            {

                foreach (int uid in urunIdList)
                {
                    listString += $"{uid},";
                }
                // Drops the trailing comma left by the loop, so "3,7," becomes "3,7".
                listString = listString.TrimEnd(',');
                // The ids are joined into a PostgreSQL array literal, so 3, 7 and 9 become
                // '{3,7,9}'::integer[] and SOME matches any of them.
                i = "UPDATE ralsarel_tbl_mustahzar_temel SET karekod_bildirimi_zorunlu = 'true' WHERE urun_id = SOME('{" + listString + "}'::integer[]);\n";
            }
            return i;
        }
    }
}
