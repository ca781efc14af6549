/*
 * Objects for prim target settings. PrimHedef holds a target in typed form: id lists, a time
 * window, working days and hours, inclusion flags, settings rows for each kind, hakedis tiers, a
 * prescription filter and a maximum discount. PrimHedefListeObject is a flat row for listing,
 * where lists and codes become strings and totals are added. All four classes are [Serializable].
 */
using RALSAREL.Common.Objects.BusinessMessages.Prim;
using System;
using System.Collections.Generic;

namespace RALSAREL.Common.Objects.CommonObjects.Prim
{
    #region PrimHedef
    /// <summary>
    /// Prim Hedef bilgisini taşımak için kullanılan obje
    /// </summary>
    [Serializable]
    public class PrimHedef
    {
        public int Id { get; set; }
        public string hedef_adi { get; set; }
        /// <summary>
        /// These are typed lists here, while PrimHedefListeObject holds the same data as strings.
        /// </summary>
        public List<int> UserIdList { get; set; }
        public List<int> TargetIdList { get; set; }
        public string TargetString { get; set; }
        /// <summary>
        /// HedefZaman is an integer code; HedefZamanStart and HedefZamanEnd hold the dates of the
        /// window.
        /// </summary>
        public int HedefZaman { get; set; }
        public DateTime HedefZamanStart { get; set; }
        public DateTime HedefZamanEnd { get; set; }
        public int HedefTuru { get; set; }
        public int HedefTipi { get; set; }

        /// <summary>
        /// Working days are integers, and the start and end of working hours are held as DateTime
        /// values.
        /// </summary>
        public List<int> MesaiGunleri { get; set; }
        public DateTime MesaiBaslangic { get; set; }
        public DateTime MesaiBitis { get; set; }
        public bool NobetDahilEtme { get; set; }

        public bool SiraliDagitimDahilEtme { get; set; }
        public bool KullaniciBasiPrim { get; set; }
        public bool AdetBasi { get; set; }

        /// <summary>
        /// Settings rows for each kind, typed by the matching PrimHedefAyarlar classes for product,
        /// ciro and veresiye.
        /// </summary>
        public List<PrimHedefAyarlarUrunBazliObject> ResultUrun { get; set; }
        public List<PrimHedefAyarlarCiroBazliObject> ResultCiro { get; set; }
        public List<PrimHedefAyarlarVeresiyeObject> ResultVeresiye { get; set; }
        public List<PrimHedefHakedis> HakedisList { get; set; }
        public PrimHedefReceteFilter PrimHedefReceteFilter { get; set; }
        public Decimal MaxIskonto { get; set; }

    }
    #endregion

    [Serializable]
    public class PrimHedefReceteFilter
    {
        //0 means "selectedall"
        public int AnaKurumId { get; set; }
        /// <summary>
        /// Each filter id is kept next to its name, in AnaKurumAdi, KurumAdi and ReceteTipiAdi.
        /// </summary>
        public int KurumId { get; set; }
        public string FaturaTuru { get; set; }
        public string ReceteTipi { get; set; }
        public string AnaKurumAdi { get; set; }
        public string KurumAdi { get; set; }
        public string ReceteTipiAdi { get; set; }


    }

    [Serializable]
    public class PrimHedefHakedis
    {
        /// <summary>
        /// One tier that ties a Hakedis amount to a Tutar amount and an Adet count.
        /// </summary>
        public Decimal Hakedis { get; set; }
        public Decimal Tutar { get; set; }
        public int Adet { get; set; }
    }

    /// <summary>
    /// Flat listing row: lists and codes are strings, and the Tutar, Adet and Hakedis totals and
    /// the tier list are added.
    /// </summary>
    [Serializable]
    public class PrimHedefListeObject
    {
        public int Id { get; set; }
        public string hedef_adi { get; set; }
        public string UserIdList { get; set; }
        public string TargetIdList { get; set; }
        public string TargetString { get; set; }
        public string HedefZaman { get; set; }
        public string HedefTuru { get; set; }
        public string HedefTipi { get; set; }
        public string MesaiGunleri { get; set; }
        public DateTime MesaiBaslangic { get; set; }
        public DateTime MesaiBitis { get; set; }
        /// <summary>
        /// NobetGunleri exists only in this row form; PrimHedef has no matching member.
        /// </summary>
        public string NobetGunleri { get; set; }
        public bool NobetDahilEtme { get; set; }
        public bool SiraliDagitimDahilEtme { get; set; }
        public decimal Tutar { get; set; }
        public int Adet { get; set; }
        public decimal Hakedis { get; set; }
        public List<PrimHedefHakedis> HakedisList { get; set; }
    }
}
