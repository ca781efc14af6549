/*
 * Holds every criterion a filter can carry: date and time ranges, ids such as HastaId, DoktorId
 * and KurumId, code and text fields, price, quantity and miad ranges, and many bool or
 * nullable-bool flags. The class does no filtering itself. Its only behaviour is ToString, which
 * reflects over the public properties and writes one Name:value line for each value-type property
 * that is set and whose text is not listed in DefaultValues.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace RALSAREL.Common.Objects.Filters
{
    public class FilterResult
    {
        /// <summary>
        /// ToString leaves out any property whose value's ToString text equals an entry here. For
        /// example, an entry "False" would hide every bool that is false.
        /// </summary>
        private List<string> DefaultValues;

        /// <summary>
        /// These nullable bounds produce no ToString line while null. Non-nullable bounds such as
        /// FiyatBaslangic or DepoId always hold a value, so they print unless their text is in
        /// DefaultValues.
        /// </summary>
        public DateTime? FaturaTarihBaslangic { get; set; }
        public DateTime? FaturaTarihBitis { get; set; }
        public DateTime? IrsaliyeTarihBaslangic { get; set; }
        public DateTime? IrsaliyeTarihBitis { get; set; }
        public DateTime? ReceteTarihBaslangic { get; set; }
        public DateTime? ReceteTarihBitis { get; set; }

        public DateTime? IslemTarihBaslangic { get; set; }
        public DateTime? IslemTarihBitis { get; set; }
        public int? HastaId { get; set; }
        public int? DoktorId { get; set; }
        public int? KurumId { get; set; }
        public int SatisTipi { get; set; }

        public int DepoId { get; set; }
        public int FaturaTipi { get; set; }
        public int UrunTuru { get; set; }
        public int IlacDisiUrunTipi { get; set; }

        /// <summary>
        /// Lists and strings never appear in ToString, because their type's base is Object, not
        /// ValueType.
        /// </summary>
        public List<ralsarel_view_mustahzar_static_data> UrunGrupUrunListesi { get; set; }
        public string KamuKodu { get; set; }
        public string SgkEtkinKodu { get; set; }
        public string EtkenMadde { get; set; }

        public ralsarel_view_mustahzar_static_data IlkUrun { get; set; }
        public ralsarel_view_mustahzar_static_data SonUrun { get; set; }

        public decimal FiyatBaslangic { get; set; }
        public decimal FiyatBitis { get; set; }

        public int? MiktarBaslangic { get; set; }
        public int? MiktarBitis { get; set; }

        public decimal DepocuFiyatBaslangic { get; set; }
        public decimal DepocuFiyatBitis { get; set; }

        public bool EczaneFarkiOlanlar { get; set; }

        public decimal KKIBaslangic { get; set; }
        public decimal KKIBitis { get; set; }

        public DateTime? MiadBaslangic { get; set; }
        public DateTime? MiadBitis { get; set; }
        public int FirmaId { get; set; }
        public string ReceteTipi { get; set; }

        public bool AlisYapilmamisUrunleriHareketsizlerdenCikar { get; set; }
        public bool HareketsizUrunleriGoster { get; set; }
        public bool StoktaOlmayanUrunleriHareketsizlerdenCikar { get; set; }
        public DateTime? GecerliTarih { get; set; }

        public string Uretim { get; set; }
        public string Orjin { get; set; }
        public string Cinsiyet { get; set; }
        /// <summary>
        /// Nullable bools have three states; ToString prints one only when it has a value, as True
        /// or False.
        /// </summary>
        public bool? HareketGormusUrunler { get; set; }
        public bool? SerbestPiyasaUrunleri { get; set; }
        public bool? RXUrunleri { get; set; }
        public bool? PerakendeUrunleri { get; set; }
        public bool? KullaniciUrunleri { get; set; }
        public bool? KontroleTabi { get; set; }
        public bool? IsikVeNemdenKorunacak { get; set; }
        public int GirenMiktarBaslangic { get; set; }
        public int GirenMiktarBitis { get; set; }
        public int CikanMiktarBaslangic { get; set; }
        public int CikanMiktarBitis { get; set; }

        public decimal KDVOran { get; set; }
        public bool SifirKDVDahil { get; set; }
        public bool DovizliSatis { get; set; }
        public bool? SadeceStoktakiler { get; set; }



        public string BeseriIlacATCKodu { get; set; }
        public string BeseriIlacFMGKodu { get; set; }

        public string RafYeri { get; set; }

        public bool? SadeceKamuFiyatiOlmayanlar { get; set; }
        public bool? SadeceKamuFiyatiOlanlar { get; set; }

        public string UrunAdiAramaMetin { get; set; }
        public TimeSpan? FaturaSaatBaslangic { get; set; }
        public TimeSpan? FaturaSaatBitis { get; set; }

        public int SeciliKullanici { get; set; }

        public DateTime? FaturaTarihSaatBaslangic { get; set; }
        public DateTime? FaturaTarihSaatBitis { get; set; }

        public List<int> KeywordList { get; set; }

        public List<int> KullaniciGrupList { get; set; }

        public int? CariMiktarBaslangic { get; set; }
        public int? CariMiktarBitis { get; set; }

        public DateTime? IslemTarihSaatBaslangic { get; set; }
        public DateTime? IslemTarihSaatBitis { get; set; }

        public AramaTipi AramaTipi { get; set; }

        public int SatilanMiktarBas { get; set; }
        public int SatilanMiktarBit { get; set; }

        public bool TumUrunler { get; set; }

        public int AlisIslemTipi { get; set; }

        public string UretimYeri { get; set; }

        public bool UretimYeriBos { get; set; }

        public bool EnvanterdenSorgula { get; set; }

        public bool? SadeceKurumaYapilanSatislar { get; set; }

        public DateTime? FiyatTarihBaslangic { get; set; }
        public DateTime? FiyatTarihBitis { get; set; }

        public int MusteriGrupId { get; set; }

        /// <summary>
        /// AppendLine ends every line, the last one included, with Environment.NewLine. Values use
        /// the current culture. Example: KurumId = 7 and FiyatBitis = 12.5, neither listed in
        /// DefaultValues, give "KurumId:7" and "FiyatBitis:12.5", or "12,5" under a comma-decimal
        /// culture. A null KurumId gives no line.
        /// </summary>
        public override string ToString()
        {
            // Nullable<T> passes the ValueType test because it is a struct, and one without a
            // value boxes to null, which the second check drops. Any enum-typed property fails the
            // test, since its base is System.Enum. Lines follow whatever order GetProperties
            // returns, which .NET does not promise to keep fixed.
            return GetType().GetProperties().Where(info => info.PropertyType.BaseType.Name.Equals("ValueType") && info.GetValue(this, null) != null && !DefaultValues.Contains(info.GetValue(this, null).ToString()))
                            .Select(info => info.Name + ":" + info.GetValue(this, null)?.ToString())
                            .Aggregate(new StringBuilder(), (sb, pair) => sb.AppendLine(pair), sb => sb.ToString());
        }
    }
}
