using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Provizyon.Evnoro
{
    /// <summary>
    /// evnoro_icmal_faturalar tablosu kaydı silme request modeli.
    /// </summary>
    [DataContract]
    public class EvnoroIcmalFaturalarDeleteRequest : BaseBusinessRequest
    {
        /// <summary>
        /// evnoro_icmal_faturalar tablosu içerisinden gönderilen icmal_id değişkenine 
        /// denk gelen kaydıdan fatural_id stringi ile veriler seçilir.
        /// satis ve stok_hareketleri tablosundaki kayıtlar güncellenir.
        /// </summary>
        [DataMember]
        public int IcmalId { get; set; }
    }
}
