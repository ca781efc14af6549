/*
 * UrunBirimFiyatBilgi pairs a product id with a decimal unit price and an integer stock quantity.
 * GetStokBirimFiyatRequest sends product ids as an int array plus the integer
 * HaricTutulacakFatura. Each property only reads or writes its private field.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Mustahzar
{
    /// <summary>
    /// Marked only [DataContract], not [Serializable], so its wire names are the property names
    /// urun_id, birim_fiyat and stok_miktari rather than the field names.
    /// </summary>
    [DataContract]
    public class UrunBirimFiyatBilgi
    {

        private int _urunId;
        private decimal _urunBirimFiyat;

        private int _stok_miktari;
        [DataMember]

        public int urun_id
        {
            get
            {
                return _urunId;
            }

            set
            {
                _urunId = value;
            }
        }

        [DataMember]

        public decimal birim_fiyat
        {
            get
            {
                return _urunBirimFiyat;
            }

            set
            {
                _urunBirimFiyat = value;
            }
        }
        [DataMember]
        public int stok_miktari
        {
            get
            {
                return _stok_miktari;
            }

            set
            {
                _stok_miktari = value;
            }
        }
    }


    [DataContract]
    public class GetStokBirimFiyatRequest : BaseBusinessRequest
    {
        [DataMember]
        public int HaricTutulacakFatura { get; set; }
        [DataMember]
        public int[] UrunIdList { get; set; }
    }
}
