/*
 * Product search options. SiralamaSorguGetir reads SiralamaTipi and SiralamaTuru to build the
 * column and direction; SatisListesiSorguGetir reads SatisListesiGoster and Satis as extra
 * filters. The constructor starts with ascending name order, contains matching and both filters
 * off.
 */
namespace RALSAREL.Common.StaticData.CariSelect.Objects
{
    public  class MustahzarAramaDetay : AramaDetay
    {
        public AramaSiralamaTuru SiralamaTuru { get; set; }

        public AramaListeSiralamaTipi SiralamaTipi { get; set; }

        public AramaTipi UrunIcerikArama { get; set; }

        public bool SatisListesiGoster { get; set; }

        public bool Satis { get; set; }     

        public MustahzarAramaDetay() : base()
        {
            this.UrunIcerikArama = AramaTipi.Icerir;
            this.SiralamaTipi = AramaListeSiralamaTipi.IsmeGoreSirala;
            this.SiralamaTuru = AramaSiralamaTuru.Artar;
            this.SatisListesiGoster = false;
            this.Satis = false;
        }
    }
}
