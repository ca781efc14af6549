// Stands in for the designer class of Properties/Resources.resx, whose icon and style sheet files
// are not in this tree. It reads them from the embedded resources when they are built in; when
// they are not, each member is empty and Styles.BuildStyles supplies the values used.
using System.Globalization;
using System.Resources;

namespace RALSAREL.Common.StaticData.Properties
{
    internal static class Resources
    {
        private static readonly ResourceManager resourceMan = new ResourceManager("RALSAREL.Common.StaticData.Properties.Resources", typeof(Resources).Assembly);

        private static object Get(string name)
        {
            try { return resourceMan.GetObject(name, CultureInfo.CurrentUICulture); }
            catch (MissingManifestResourceException) { return null; }
        }

        private static byte[] Bytes(string name) => Get(name) as byte[] ?? new byte[0];
        private static string Text(string name) => Get(name) as string ?? string.Empty;

        internal static byte[] rA => Bytes("rA");
        internal static byte[] rC => Bytes("rC");
        internal static byte[] rD => Bytes("rD");
        internal static byte[] rE => Bytes("rE");
        internal static byte[] rG => Bytes("rG");
        internal static byte[] rH => Bytes("rH");
        internal static byte[] rI => Bytes("rI");
        internal static byte[] rJ => Bytes("rJ");
        internal static byte[] rK => Bytes("rK");
        internal static byte[] logo2 => Bytes("logo2");
        internal static byte[] eskifiyat => Bytes("eskifiyat");
        internal static string ortakCss => Text("ortakCss");
        internal static string EtkilesmeCss => Text("EtkilesmeCss");
        internal static string SutCss => Text("SutCss");
        internal static string ProsCss => Text("ProsCss");
        internal static string IcdCss => Text("IcdCss");
        internal static string FiyatCss => Text("FiyatCss");
        internal static string EtkenCss => Text("EtkenCss");
        internal static string SozlukCss => Text("SozlukCss");
        internal static string HukukCss => Text("HukukCss");
        internal static string rxkulakcikcss => Text("rxkulakcikcss");
        internal static string HastaBilgiCss => Text("HastaBilgiCss");
    }
}
