using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Enums
{
    public class ITSDeactivationTypes
    {
        [DataContract]
        public enum DeactivationType // BURAYI DEĞİŞTİRME
        {
            SistemdenCikarma = 10,
            UretimFireleri = 20,
            GeriCekmeSebebiyleImha = 30,
            MiatSebebiyleImha = 40,
            Revizyon = 50,
            Sarf = 60
        }
    }
}
