namespace RALSAREL.Entegration.Medula.Helper.BaseHelpers
{
    public class RalsarelEnum
    {
        /// <summary>
        /// How MainParser takes a page: xml first makes the HTML well-formed, every other kind is
        /// taken as the text it is.
        /// </summary>
        public enum LoadType
        {
            normal = 0,
            xml = 1,
            HTML = normal,
            Web = normal,
            String = normal,
            file = normal,
            FILE = normal
        }

        /// <summary>
        /// Which prescriptions a list keeps by their QR code state; the daily and monthly lists
        /// name the same three choices differently.
        /// </summary>
        public enum KarekodDurum
        {
            NONE = 0,
            Sonlandirildi = 1,
            Sonlandirilmadi = 2,
            Tümü = NONE,
            Sonlandırılmış = Sonlandirildi,
            SonlandırılmamışVeyaKareKodsuz = Sonlandirilmadi
        }

        public enum SgkProvizyonPageType
        {
            Login,
            Form1001,
            Form1002,
            Form1200,
            ReceteIslemiTamamlanmistir,
            ManuelForm
        }
    }
}
