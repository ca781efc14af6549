/*
 * A plain settable holder for one integer id and three strings, with no behavior.
 */
namespace RALSAREL.Common.Objects.Encryption
{
    public class EncryptedData
    {
        public int UrunId { get; set; }
        public string UrunAdi { get; set; }
        public string UrunBarkod { get; set; }
        public string MedulaTanim { get; set; }
    }
}
