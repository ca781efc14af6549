/*
 * Pairs a barcode string with an integer count and carries no behavior.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Sayim
{
    [DataContract]
    public class SayimBulunamayanBarkodBilgi
    {
        public string UrunBarkod { get; set; }
        public int UrunAdet { get; set; }
    }
}
