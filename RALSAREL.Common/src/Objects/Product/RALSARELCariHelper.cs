using System;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Helpers;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Product
{
    /// <summary>
    /// SearchText is taken from the first change of cariadi only; the handler then detaches, so
    /// later renames do not refresh it.
    /// </summary>
    [Serializable]
    [DataContract()]
    /// <summary>
    /// Cari Listesi için kullanılan nesne. 
    /// </summary>
    public class CariItem : DataBaseTypes.ralsarel_view_cari
    {
        [DataMember()]
        public string SearchText { set; get; }

        public CariItem()
        {
            this.PropertyChanged += CariItem_PropertyChanged;
        }

        /// <summary>
        /// Türkçe karakter ve büyük küçük harf ile ilgili sorunlar silinsin diye alanlar düzenleniyor.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CariItem_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The literal must match the raised property name exactly, or SearchText stays null.
            if (e.PropertyName == "cariadi")
            {
                // A null cariadi is copied through as null rather than passed to the uppercase
                // helper.
                SearchText = cariadi != null ? UppercaseHelper.ToUpperCaseString(cariadi) : cariadi;
                // Removing the handler here means only the first assignment of cariadi, usually
                // during materialisation, sets SearchText.
                this.PropertyChanged -= CariItem_PropertyChanged;
            }
        }
    }

    /// <summary>
    /// Yatan hasta gösterimi için, cariye hasta ismi de eklendi
    /// </summary>
    public class CariItemHastaView : DataBaseTypes.ralsarel_view_cari_hasta_liste
    {
        [DataMember()]
        public string SearchText { set; get; }

        public CariItemHastaView()
        {
            this.PropertyChanged += CariItemHastaView_PropertyChanged;
        }

        /// <summary>
        /// Türkçe karakter ve büyük küçük harf ile ilgili sorunlar silinsin diye alanlar düzenleniyor.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CariItemHastaView_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // SearchText follows carikisaadi, the short name, not cariadi as in CariItem.
            if (e.PropertyName == "carikisaadi")
            {
                SearchText = carikisaadi != null ? UppercaseHelper.ToUpperCaseString(carikisaadi) : carikisaadi;
                // One-shot: after the first carikisaadi change the handler detaches and SearchText
                // is not kept in sync.
                this.PropertyChanged -= CariItemHastaView_PropertyChanged;
            }
        }

    }

    /// <summary>
    /// Plain totals row with no behaviour; every member is serialized.
    /// </summary>
    [DataContract()]
    /// <summary>
    /// Urunsel Filtresi icinde rapor verilerini tasimak icin kullanilir.
    /// </summary>
    public class KDVRapor
    {
        [DataMember()]
        public decimal KDV { get; set; }
        [DataMember()]
        public int ToplamUrun { get; set; }
        [DataMember()]
        public int ToplamKalem { get; set; }
        [DataMember()]
        public decimal ToplamPSF { get; set; }
        [DataMember()]
        public decimal KamuToplam { get; set; }
        [DataMember()]
        public decimal ToplamMaliyetNet { get; set; }
        [DataMember()]
        public decimal ToplamMaliyetBurut { get; set; }
    }
}
