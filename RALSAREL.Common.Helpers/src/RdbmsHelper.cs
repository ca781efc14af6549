/*
 * Declares two property-only classes with no behavior: the public SorguSonuc pairs an int count
 * with a string, and the internal Sorgu holds strings, an int, a byte and several bools.
 */
using System.Xml.Serialization;
using log4net;
using RALSAREL.Common.Objects;


namespace RALSAREL.Common.Helpers
{
    public class SorguSonuc
    {
        public int Adet { get; set; }
        public string Sonuc { get; set; }
    }

    class Sorgu
    {
        public string cmd { get; set; }
        public string tanim { get; set; }
        public string alan { get; set; }
        public int puan { get; set; }
        /// <summary>
        /// Being a byte, this value can only range from 0 to 255.
        /// </summary>
        public byte uzunluk { get; set; }
        public bool ekle { get; set; }
        public string kosul { get; set; }
        public string sum { get; set; }
        public string sil { get; set; }
        public bool hepsi { get; set; }
        public bool exTur { get; set; }
        public string exKosul { get; set; }
        public string exAlan { get; set; }
    }       
}
