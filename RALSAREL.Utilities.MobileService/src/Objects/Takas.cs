/*
 * Holds one Takas record: an id, names, a numeric TakasTipi, a timestamp, two decimal totals and a
 * FaturaNo string.
 */
using System;

namespace RALSAREL.Utilities.MobileService.Objects
{
public class Takas
{
    public int Id { get; set; }

    public string EczaneAdi { get; set; }

    /// <summary>
    /// Nothing here ties this number to the TakasTipiAciklama text; both are set independently.
    /// </summary>
    public int TakasTipi { get; set; }

    public string TakasTipiAciklama { get; set; }

    public string KullaniciAdi { get; set; }

    public DateTime IslemTarihi { get; set; }

    public decimal ToplamBrutTutar { get; set; }

    public decimal ToplamNetTutar { get; set; }

    public string FaturaNo { get; set; }
  }
}
