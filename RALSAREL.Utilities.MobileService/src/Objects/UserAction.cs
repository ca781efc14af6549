/*
 * Holds one user action, with the date and time kept as separate strings rather than a DateTime,
 * so no format is enforced.
 */
namespace RALSAREL.Utilities.MobileService.Objects
{
    
public class UserAction
{
    public string IslemTarih { get; set; }

    public string IslemSaat { get; set; }

    public string KullaniciAdi { get; set; }

    public string Aciklama { get; set; }

    public string IslemTipi { get; set; }
  }
}
