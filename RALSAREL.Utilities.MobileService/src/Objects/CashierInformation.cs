/*
 * Holds decimal amounts, most of them in Nakit/Kredi pairs, and has no logic of its own. Whatever
 * fills it sets each value, and an amount left unset reads as zero, the decimal default.
 */
namespace RALSAREL.Utilities.MobileService.Objects
{
    
public class CashierInformation
{
    /// <summary>
    /// These 24 entries are public fields, not properties. Each of the Medula, OzelSigorta and
    /// ManuelRecete prefixes is combined with HKP, FF, RKP and MKP, in Nakit and Kredi variants;
    /// code that reflects over properties alone will skip them.
    /// </summary>
    public decimal MedulaHKPNakit;
    public decimal MedulaHKPKredi;
    public decimal MedulaFFNakit;
    public decimal MedulaFFKredi;
    public decimal MedulaRKPNakit;
    public decimal MedulaRKPKredi;
    public decimal MedulaMKPNakit;
    public decimal MedulaMKPKredi;
    public decimal OzelSigortaHKPNakit;
    public decimal OzelSigortaHKPKredi;
    public decimal OzelSigortaFFNakit;
    public decimal OzelSigortaFFKredi;
    public decimal OzelSigortaRKPNakit;
    public decimal OzelSigortaRKPKredi;
    public decimal OzelSigortaMKPNakit;
    public decimal OzelSigortaMKPKredi;
    public decimal ManuelReceteHKPNakit;
    public decimal ManuelReceteHKPKredi;
    public decimal ManuelReceteFFNakit;
    public decimal ManuelReceteFFKredi;
    public decimal ManuelReceteRKPNakit;
    public decimal ManuelReceteRKPKredi;
    public decimal ManuelReceteMKPNakit;
    public decimal ManuelReceteMKPKredi;

    public decimal PerakendeNakit { get; set; }

    public decimal PerakendeKredi { get; set; }

    public decimal IadeNakit { get; set; }

    public decimal IadeKredi { get; set; }

    public decimal HKPNakit { get; set; }

    public decimal HKPKredi { get; set; }

    public decimal FFNakit { get; set; }

    public decimal FFKredi { get; set; }

    public decimal RKPNakit { get; set; }

    public decimal RKPKredi { get; set; }

    public decimal MKPNakit { get; set; }

    public decimal MKPKredi { get; set; }

    public decimal BorcTahsilatNakit { get; set; }

    public decimal BorcTahsilatKredi { get; set; }

    public decimal TahsilatNakit { get; set; }

    /// <summary>
    /// This pair and the next end in KrediKarti rather than Kredi, unlike every other pair here.
    /// </summary>
    public decimal TahsilatKrediKarti { get; set; }

    public decimal MedulaTahsilatNakit { get; set; }

    public decimal MedulaTahsilatKrediKarti { get; set; }

    public decimal OdemeNakit { get; set; }

    public decimal OdemeKredi { get; set; }

    public decimal GenelNakit { get; set; }

    public decimal GenelKredi { get; set; }

    /// <summary>
    /// Nothing here computes it from GenelNakit and GenelKredi, so it holds whatever the caller
    /// assigns.
    /// </summary>
    public decimal GenelToplam { get; set; }
  }
}
