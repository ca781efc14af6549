/*
 * Process-wide output defaults: header and row colours and the output type name. Any assignment to
 * these public static fields affects every later reader.
 */
using System.Drawing;

namespace RALSAREL.Common.StaticData.Ayarlar
{
    public static class CiktiTipleri
    {       
        public static Color headerBackground = Color.Gray;
        public static Color headerForeground = Color.Black;
        public static Color rowBackground = Color.White;
        public static Color rowForeground = Color.Black;
        public static string ciktiTip = "Excel";
    }
}
