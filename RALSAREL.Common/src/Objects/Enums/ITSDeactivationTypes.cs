/*
 * Nests an enum inside a class, so callers write ITSDeactivationTypes.DeactivationType. Its values
 * step by 10 from 10 to 60.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Enums
{
    public class ITSDeactivationTypes
    {
        /// <summary>
        /// With DataContract on the enum, only EnumMember members serialize, and all six are
        /// marked.
        /// </summary>
        [DataContract]
        public enum DeactivationType // BURAYI DEĞİŞTİRME
        {
            [EnumMember]
            SistemdenCikarma = 10,
            [EnumMember]
            UretimFireleri = 20,
            [EnumMember]
            GeriCekmeSebebiyleImha = 30,
            [EnumMember]
            MiatSebebiyleImha = 40,
            [EnumMember]
            Revizyon = 50,
            [EnumMember]
            Sarf = 60
        }
    }
}
