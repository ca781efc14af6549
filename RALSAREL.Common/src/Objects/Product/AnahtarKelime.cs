using System;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Helpers;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Product
{
    /// <summary>
    /// SearchText is filled only from the first change of madde, then the handler detaches, so
    /// later edits to madde leave SearchText stale.
    /// </summary>
    [Serializable]
    [DataContract()]
    /// <summary>
    /// Anahtar Kelimeler için veriler
    /// </summary>
    public class AnahtarKelime : DataBaseTypes.ralsarel_tbl_urun_grup_keyword
    {
        [DataMember()]
        public string SearchText { set; get; }

        public AnahtarKelime()
        {
            this.PropertyChanged += AnahtarKelime_PropertyChanged;
        }

        /// <summary>
        /// Türkçe karakter ve büyük küçük harf ile ilgili sorunlar silinsin diye alanlar düzenleniyor.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AnahtarKelime_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The name compared is a string literal, so renaming the madde property silently stops
            // SearchText being filled.
            if (e.PropertyName == "madde")
            {
                SearchText = madde != null ? UppercaseHelper.ToUpperCaseString(madde) : madde;
                // Detaching after the first fill keeps later madde changes from recomputing
                // SearchText; a null madde still detaches and leaves SearchText null.
                this.PropertyChanged -= AnahtarKelime_PropertyChanged;
            }
        }
    }
}
