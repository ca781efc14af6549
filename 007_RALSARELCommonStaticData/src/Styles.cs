using System;
using System.Text;

namespace RALSAREL.Common.StaticData
{
    public partial class Styles
    {
        /// <summary>
        /// These fields are filled once, in declaration order, the first time any member of Styles
        /// is touched. Each one holds the resource's raw file bytes as Base64, so the image format
        /// is whatever the embedded file is. If a resource fails to load, the first access to any
        /// Styles member throws a TypeInitializationException.
        /// </summary>
        public static string RxMdlEtkilesimIcon = Convert.ToBase64String(RALSAREL.Common.StaticData.Properties.Resources.rC);
        public static string RxMdlEndikasyonIcon = Convert.ToBase64String(RALSAREL.Common.StaticData.Properties.Resources.rD);
        public static string RxMdlKontrEndikasyonIcon = Convert.ToBase64String(RALSAREL.Common.StaticData.Properties.Resources.rE);
        public static string RxMdlOnemliUyariIcon = Convert.ToBase64String(RALSAREL.Common.StaticData.Properties.Resources.rA);
        public static string RxMdlBobrekIcon = Convert.ToBase64String(RALSAREL.Common.StaticData.Properties.Resources.rG);
        public static string RxMdlDiyalizIcon = Convert.ToBase64String(RALSAREL.Common.StaticData.Properties.Resources.rK);
        public static string RxMdlKaracigerIcon = Convert.ToBase64String(RALSAREL.Common.StaticData.Properties.Resources.rH);
        public static string RxMdlEmzirmeIcon = Convert.ToBase64String(RALSAREL.Common.StaticData.Properties.Resources.rI);
        public static string RxMdlGebelikIcon = Convert.ToBase64String(RALSAREL.Common.StaticData.Properties.Resources.rJ);
        /// <summary>
        /// The logo and the old-price marker follow the same rule as the icons. Any HTML that
        /// embeds them must declare a MIME type that matches the stored file.
        /// </summary>
        public static string RxFarmasotikLogo = Convert.ToBase64String(RALSAREL.Common.StaticData.Properties.Resources.logo2);
        public static string eskiFiyat = Convert.ToBase64String(RALSAREL.Common.StaticData.Properties.Resources.eskifiyat);
        #region CSS Görünüm Cosntruct.
        /// <summary>
        /// The stylesheet resources are strings, so they are first turned into bytes with
        /// Encoding.Default. On .NET Framework that is the machine's ANSI code page. Any non-ASCII
        /// character in the CSS therefore encodes differently from machine to machine, and the page
        /// must decode it with that same charset.
        /// </summary>
        public static String ortakCss = Convert.ToBase64String(Encoding.Default.GetBytes(RALSAREL.Common.StaticData.Properties.Resources.ortakCss));
        public static String etkilesmeCss = Convert.ToBase64String(Encoding.Default.GetBytes(RALSAREL.Common.StaticData.Properties.Resources.EtkilesmeCss));
        public static String sutCss = Convert.ToBase64String(Encoding.Default.GetBytes(RALSAREL.Common.StaticData.Properties.Resources.SutCss));
        public static String prosCss = Convert.ToBase64String(Encoding.Default.GetBytes(RALSAREL.Common.StaticData.Properties.Resources.ProsCss));
        public static String icdCss = Convert.ToBase64String(Encoding.Default.GetBytes(RALSAREL.Common.StaticData.Properties.Resources.IcdCss));
        public static String fiyatCss = Convert.ToBase64String(Encoding.Default.GetBytes(RALSAREL.Common.StaticData.Properties.Resources.FiyatCss));
        public static String etkenCss = Convert.ToBase64String(Encoding.Default.GetBytes(RALSAREL.Common.StaticData.Properties.Resources.EtkenCss));
        public static String sozlukCss = Convert.ToBase64String(Encoding.Default.GetBytes(RALSAREL.Common.StaticData.Properties.Resources.SozlukCss));
        public static String hukukCss = Convert.ToBase64String(Encoding.Default.GetBytes(RALSAREL.Common.StaticData.Properties.Resources.HukukCss));
        public static String rxkulakcikcss = Convert.ToBase64String(Encoding.Default.GetBytes(RALSAREL.Common.StaticData.Properties.Resources.rxkulakcikcss));
        public static String HastaBilgiCss = Convert.ToBase64String(Encoding.Default.GetBytes(RALSAREL.Common.StaticData.Properties.Resources.HastaBilgiCss));

        #endregion
    }
}
