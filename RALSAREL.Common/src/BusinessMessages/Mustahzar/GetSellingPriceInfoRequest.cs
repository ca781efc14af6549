/*
 * Carries pricing data per product. SatisFiyatiBelirlemeBilgisi holds one product's figures:
 * rates, amounts, prices, stock count, unit costs, name, shelf text and cargo values.
 * GetSellingPriceInfoRequest names the products by id and adds one boolean flag. Each property
 * only reads or writes one private backing field, so values pass through unchanged. The class is
 * both [Serializable] and [DataContract]. The data contract writes only [DataMember] properties,
 * under their property names. Field-based serializers write every private field.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Mustahzar
{
    /// <summary>
    /// Nothing here computes or validates. For example, kar_orani, kar_tutari and the price fields
    /// are not kept consistent with each other, so whoever fills the object must set each value.
    /// </summary>
    [Serializable,DataContract]
    public class SatisFiyatiBelirlemeBilgisi
    {
        /// <summary>
        /// Under [Serializable], field-based serializers use these field names. Renaming a field
        /// changes that format even though the data contract is keyed on the property names.
        /// </summary>
        private int _urun_id;
        private decimal _kar_orani;
        private decimal _kar_tutari;
        private decimal _kdv_orani;
        private decimal _mevcut_satis_fiyati;
        private decimal _yeni_satis_fiyati;
        private decimal _stok_maliyeti;
        private int _stok_sayisi;
        private decimal _birim_maliyet;
        private decimal _gecerli_satis_fiyati;
        private string _urunAdi;
        private decimal _EnvanterBirimMaliyeti;
        private int _KarlilikMaliyetUzerinden;
        private string _raf_yeri_bilgi;
        private decimal _kargo_fiyat;
        private decimal _kargo_birim_fiyat;

        private decimal _eklenenKargoBedeli;

        /// <summary>
        /// Wire names under the data contract are the property names, so mixed spellings such as
        /// GecerliSatisFiyati, urunadi and envanter_birim_maliyeti must stay exactly as they are to
        /// remain compatible.
        /// </summary>
        [DataMember]
        public int urun_id
        {
            set
            {
                _urun_id = value;
            }
            get
            {
                return _urun_id;
            }
        }

        [DataMember]
        public decimal kar_orani
        {
            set
            {
                _kar_orani = value;
            }
            get
            {
                return _kar_orani;
            }
        }

        [DataMember]
        public decimal kar_tutari
        {
            set
            {
                _kar_tutari = value;
            }
            get
            {
                return _kar_tutari;
            }
        }

        [DataMember]
        public decimal kdv_orani
        {
            set
            {
                _kdv_orani = value;
            }
            get
            {
                return _kdv_orani;
            }
        }

        [DataMember]
        public decimal mevcut_satis_fiyati
        {
            set
            {
                _mevcut_satis_fiyati = value;
            }
            get
            {
                return _mevcut_satis_fiyati;
            }
        }

        [DataMember]
        public decimal yeni_satis_fiyati
        {
            set
            {
                _yeni_satis_fiyati = value;
            }
            get
            {
                return _yeni_satis_fiyati;
            }
        }

        [DataMember]
        public decimal stok_maliyeti
        {
            set
            {
                _stok_maliyeti = value;
            }
            get
            {
                return _stok_maliyeti;
            }
        }

        [DataMember]
        public int stok_sayisi
        {
            set
            {
                _stok_sayisi = value;
            }
            get
            {
                return _stok_sayisi;
            }
        }

        [DataMember]
        public decimal birim_maliyet
        {
            set
            {
                _birim_maliyet = value;
            }
            get
            {
                return _birim_maliyet;
            }
        }

        [DataMember]
        public decimal GecerliSatisFiyati
        {
            set
            {
                _gecerli_satis_fiyati = value;
            }
            get
            {
                return _gecerli_satis_fiyati;
            }
        }

        [DataMember]
        public string urunadi
        {
            set
            {
                _urunAdi = value;
            }
            get
            {
                return _urunAdi;
            }
        }

        [DataMember]
        public decimal envanter_birim_maliyeti
        {
            set
            {
                _EnvanterBirimMaliyeti = value;
            }
            get
            {
                return _EnvanterBirimMaliyeti;
            }
        }

        /// <summary>
        /// An integer, not a bool; its allowed values are not defined here.
        /// </summary>
        [DataMember]
        public int karlilik_maliyet_uzerinden
        {
            set
            {
                _KarlilikMaliyetUzerinden = value;
            }
            get
            {
                return _KarlilikMaliyetUzerinden;
            }
        }

        [DataMember]
        public string raf_yeri_bilgi
        {
            set
            {
                _raf_yeri_bilgi = value;
            }
            get
            {
                return _raf_yeri_bilgi;
            }
        }


        [DataMember]
        public decimal kargo_fiyat { set { _kargo_fiyat = value; } get { return _kargo_fiyat; } }

        [DataMember]
        public decimal kargo_birim_fiyat { set { _kargo_birim_fiyat = value; } get { return _kargo_birim_fiyat; } }

        /// <summary>
        /// Not marked [DataMember], so DataContractSerializer skips it. After a data-contract round
        /// trip a receiver reads 0, even if the sender set 5. Its field still travels with
        /// field-based serialization.
        /// </summary>
        public decimal EklenenKargoBedeli
        {
            get { return _eklenenKargoBedeli; }
            set { _eklenenKargoBedeli = value; }
        }
    }

    /// <summary>
    /// UrunIdList may be null or empty, since nothing here checks it. FiyatiDegisenleriDondur
    /// arrives as false when the sender leaves it unset.
    /// </summary>
    [DataContract]
    public class GetSellingPriceInfoRequest:BaseBusinessRequest
    {
        [DataMember]
        public List<int> UrunIdList { get; set; }
        [DataMember]
        public bool FiyatiDegisenleriDondur { get; set; }
    }
}
