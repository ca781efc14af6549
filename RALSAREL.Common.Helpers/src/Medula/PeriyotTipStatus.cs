using System;

namespace RALSAREL.Common.Helpers.Medula
{
    /// <summary>
    /// Dosage periods of Medula (the same codes as MedulaEnum.IlacPeriod), each with its length in
    /// days, read by PeriyotTipExtensions.GetGunSayisi.
    /// </summary>
    public static class PeriyotTipStatus
    {
        [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
        public class Gun : Attribute
        {
            public int gunSayisi;

            public Gun(int gunSayisi)
            {
                this.gunSayisi = gunSayisi;
            }
        }

        public enum PeriyotTipEnum
        {
            [Gun(1)]
            Gunde = 3,
            [Gun(7)]
            Haftada = 4,
            [Gun(30)]
            Ayda = 5,
            [Gun(365)]
            Yilda = 6
        }
    }
}
