/*
 * Declares the authentication request and the response envelopes. Each response extends
 * EvnoroBaseResponse, which adds an aciklama text and an int status to RestBaseResponse. Each
 * response carries its payload in a member named data, which is either a single *Data object or a
 * List of them and stays null until assigned.
 */
using RALSAREL.Common.Objects.BusinessMessages.BaseClasses;
using System.Collections.Generic;

namespace RALSAREL.Common.Objects.CommonObjects.Provizyon.EvnoroObjects
{
    #region Auth
    /// <summary>
    /// The credentials to send; the matching reply type is AuthResponse, whose data is AuthData.
    /// </summary>
    public class AuthRequest : RestBaseRequest
    {
        public string Email { get; set; }    // eysteb kullanıcı adı
        public string Parola { get; set; }               // eysteb şifresi 
        public string EczaciTCKN { get; set; }
    }

    public class AuthResponse : EvnoroBaseResponse
    {
        public AuthData data { get; set; }
    }

    #endregion


    #region Auth classes (Request Objects)


    public class EvnoroBaseResponse : RestBaseResponse
    {
        public string aciklama { get; set; }

        /// <summary>
        /// Defaults to 0 when a response leaves it unset.
        /// </summary>
        public int status { get; set; }
    }

    #endregion

    #region CEZAEVI_LIMIT_SORGULAMA  request/response

    public class EczaneLimitSorguResponse : EvnoroBaseResponse
    {
        public System.Collections.Generic.List<EczaneLimitSorguData> data { get; set; }
    }

    #endregion

    #region ICMAL_TOPLAM_LISTESI  request/response

    public class IcmalToplamListesiResponse : EvnoroBaseResponse
    {
        public System.Collections.Generic.List<IcmalToplamListesiData> data { get; set; }
    }

    #endregion

    #region ICMAL_FATURA_KONTROL

    public class IcmalFaturaResponse : EvnoroBaseResponse
    {
        public IcmalFaturaData data { get; set; }
    }
    #endregion

    #region ICMAL_KAYIT

    public class IcmalKayitResponse : EvnoroBaseResponse
    {
        public IcmalKayitData data { get; set; }
    }
    #endregion

    #region ICMAL_SIL

    public class IcmalSilResponse : EvnoroBaseResponse
    {
        public IcmalSilData data { get; set; }
    }
    #endregion

    #region HUKUMLU_HAK_SAHIPLIGI request/response
    public class HukumluHakSahipligiResponse : EvnoroBaseResponse
    {
        public HukumluHakSahibligiData data { get; set; }
    }
    #endregion

    #region Genel RECETE_BILGISI request/response

    /// <summary>
    /// data is a list even though ReceteSorguRequest carries a single ReceteID, so readers must
    /// handle a null, empty or multi-item list.
    /// </summary>
    public class ReceteSorguResponse : EvnoroBaseResponse
    {
        public System.Collections.Generic.List<ReceteBase> data { get; set; }
    }


    #endregion
    #region FATURA_RECETE_LISTESI request/response

    public class ReceteFaturaListesiResponse : EvnoroBaseResponse
    {
        public System.Collections.Generic.List<ReceteFaturaListesiData> data { get; set; }
    }

    #endregion

    #region FATURA_RECETE_TOPLAM request/response

    public class ReceteFaturaToplamBilgisiResponse : EvnoroBaseResponse
    {
        /// <summary>
        /// The elements are FaturaToplamListesiData, a different type from the
        /// ReceteFaturaToplamBilgisiData declared next to the request.
        /// </summary>
        public System.Collections.Generic.List<FaturaToplamListesiData> data { get; set; }
    }

    #endregion

    #region RECETE_KAYIT_SIL request/response

    public class ReceteKayitSilResponse : EvnoroBaseResponse
    {
        public ReceteKayitSilData data { get; set; }
    }

    #endregion

    #region RECETE_KAYIT request/response

    public class ReceteKayitResponse : EvnoroBaseResponse
    {
        public ReceteKayitData data { get; set; }
    }

    #endregion

    #region RECETE_LISTESI request/response
    public class ReceteListesiResponse : EvnoroBaseResponse
    {
        /// <summary>
        /// The elements are ReceteListeData, whose own recete_rapor hides the one in ReceteBase.
        /// </summary>
        public System.Collections.Generic.List<ReceteListeData> data { get; set; }
    }

    #endregion

    #region KAREKODSUZ_URUN_LISTESI request/response

    public class KarekodsuzUrunListesiResponse : EvnoroBaseResponse
    {
        /// <summary>
        /// The elements add nothing to UrunBilgiGetirData, so code written for that type reads them
        /// unchanged.
        /// </summary>
        public System.Collections.Generic.List<KarekodsuzUrunListesiData> data { get; set; }
    }
    #endregion

    #region URUN_LISTESI request/response
    public class UrunBilgiGetirResponse : EvnoroBaseResponse
    {
        public UrunBilgiGetirData data { get; set; }
    }
    #endregion

    #region FATURA_KAYIT request/response

    public class FaturaSilResponse : EvnoroBaseResponse
    {
        public FaturaSilData data { get; set; }
    }

    #endregion

    #region ECZANE_CEZAEVLERI request/response

    #endregion

    #region ECZANE_RECETELERI request/response

    public class EczaneReceteleriResponse : EvnoroBaseResponse
    {
        /// <summary>
        /// Each element's recete_hizmet_bedeli is fixed at 15.00 and is never part of what is
        /// assigned.
        /// </summary>
        public System.Collections.Generic.List<EczaneReceteleriData> data { get; set; }
    }


    #endregion

    #region FATURA_KAYIT request/response

    public class FaturaKayitResponse : EvnoroBaseResponse
    {
        public FaturaKayitData data { get; set; }
    }


    #endregion
}
