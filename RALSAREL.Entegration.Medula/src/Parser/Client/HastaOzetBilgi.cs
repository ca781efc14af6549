/*
 * Stores two public string fields, adi and soyadi, copied unchanged from the constructor's
 * arguments.
 */
namespace RALSAREL.Entegration.Medula.Parser.Client
{
    public class HastaOzetBilgi
    {
        public string adi;
        public string soyadi;
        

        /// <summary>
        /// Null or empty arguments are stored as given, without checks.
        /// </summary>
        public HastaOzetBilgi(string adi, string soyadi)
        {
            this.adi = adi;
            this.soyadi = soyadi;
        }

    }
}
