/*
 * A set of independent boolean switches, one for each filter field or option, which callers set
 * and read. No method here reads them, so what each switch turns on is decided by the code that
 * reads it. They are plain auto-properties with no serialization attributes.
 */
namespace RALSAREL.Common.Objects.Filters
{
    /// <summary>
    /// A new instance has every switch false except EczaneFarkGoster, so a caller starting from
    /// defaults must turn on each field it wants.
    /// </summary>
    public class FiltreAlanGorunurluk
    {
        public bool FaturaTarihiGoster { get; set; }
        public bool IrsaliyeTarihiGoster { get; set; }
        public bool ReceteTarihiGoster { get; set; }
        public bool IslemTarihiGoster { get; set; }
        public bool HastaSecimiGoster { get; set; }
        public bool DoktorSecimiGoster { get; set; }
        public bool KurumSecimiGoster { get; set; }
        public bool SatisTipiGoster { get; set; }
        public bool DepoGoster { get; set; }
        public bool FaturaTipiGoster { get; set; }
        public bool IlacDisiTipiGoster { get; set; }
        public bool UrunGrupGoster { get; set; }
        public bool BeseriIlacBilgiGoster { get; set; }
        public bool IlkUrunSonUrunGoster { get; set; }
        public bool TemelBilgilerGoster { get; set; }
        public bool FirmaGoster { get; set; }
        public bool GecerliTarihGoster { get; set; }
        public bool GrupFiltresiGoster { get; set; }
        public bool ReceteTipiGoster { get; set; }
        public bool UretimGoster { get; set; }
        public bool OrjinGoster { get; set; }
        public bool CinsiyetGoster { get; set; }
        public bool AyrintiliUrunSecimi { get; set; }
        public bool GirisCikisMiktarGoster { get; set; }
        public bool SifirKDVGoster { get; set; }
        public bool DovizliSatisSecenekGoster { get; set; }
        public bool RafYeriGoster { get; set; }
        public bool KamuFiyatiBulunurlukFiltrele { get; set; }
        public bool FaturaSaatiGoster { get; set; }
        public bool KullaniciListesiGoster { get; set; }
        public bool TarihSaatGoster { get; set; }
        public bool UrunAramaGoster { get; set; }
        public bool CariMiktarGoster { get; set; }
        public bool IslemTarihSaatGoster { get; set; }
        public bool SatilanMiktarGoster { get; set; }
        public bool IslemTipiGoster { get; set; }
        public bool UretimYeriGoster { get; set; }
        /// <summary>
        /// EnvanterdenSorgula and SadeceKurumaYapilanSatislar sit among the display switches and
        /// follow the same rule: false until set.
        /// </summary>
        public bool EnvanterdenSorgula { get; set; }
        public bool SadeceKurumaYapilanSatislar { get; set; }
        public bool FiyatTarihiGoster { get; set; }
        public bool MusteriGruplariGoster { get; set; }
        /// <summary>
        /// Defaults to true through its initializer, so it stays on unless a caller sets it false;
        /// an object initializer runs after this assignment and can override it.
        /// </summary>
        public bool EczaneFarkGoster { get; set; } = true;
    }
}
