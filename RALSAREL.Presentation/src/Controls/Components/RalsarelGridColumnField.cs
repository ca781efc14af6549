/*
 * Width presets for grid columns, each with a fixed number from 0 to 25 and a Turkish
 * DescriptionAttribute text stating its width rule. The System.ComponentModel import supplies that
 * attribute. The text is metadata that reflection or TypeDescriptor can read, and it does not
 * change the numeric value. NotSet is 0, so an unset field falls back to it.
 */
using System.ComponentModel;

namespace RALSAREL.Presentation.Controls.Components
{
    /// <summary>
    /// The numbers are explicit, so reordering lines keeps every value. A member added mid-list
    /// without a number takes the previous member's value plus one, which can duplicate a later
    /// explicit number.
    /// </summary>
    public enum RalsarelGridColumnField
    {
        [Description("Uzunluk değişmez")]
        NotSet = 0,
        [Description("Satır numarası olan sütunlar için standart uzunluk sağlar")]
        RowNumber = 1,
        [Description("Edit,delete vb buton alanları için standart uzunluk sağlar")]
        EditButtonField = 2,
        [Description("2-3 tane düğme yan yana olan yerlerde Edit,delete vb buton alanları için standart uzunluk sağlar")]
        LargeEditButtonField = 3,
        /// <summary>
        /// Apart from the BestFit member itself, HastaAdiSoyadi, UrunAdi and UrunAdiUzun are the
        /// members whose descriptions mention BestFit.
        /// </summary>
        [Description("Hasta adı ve soyadının birlikte olduğu sütunlar için standart uzunluk sağlar.BestFit uygulanır")]
        HastaAdiSoyadi = 4,
        [Description("Hasta adı için standart uzunluk sağlar")]
        CariAdi = 5,
        [Description("Hasta soyadı için standart uzunluk sağlar")]
        CariSoyadi = 6,
        [Description("Ürün isimleri için standart uzunluk sağlar.BestFit uygulanır")]
        UrunAdi = 7,
        [Description("Ürün isimleri için standarttan 180px daha uzun bir  uzunluk sağlar.BestFit uygulanır")]
        UrunAdiUzun = 8,
        [Description("Miad,satış tarihi,emanet tarihi vb tarih alanları için standart uzunluk sağlar")]
        Tarih = 9,
        [Description("Kurum, hasta adı soyadı, depo vb cari alanlar için standart uzunluk sağlar")]
        Cari = 10,
        [Description("Uyarılar ve resimler için standart uzunluk sağlar")]
        UyariResim = 11,
        [Description("Karekod barkodları için standart uzunluk sağlar")]
        BarkodGtin = 12,
        [Description("Karekod seri numaraları için standart uzunluk sağlar")]
        SeriNo = 13,
        [Description("Karekod parti numaraları için standart uzunluk sağlar")]
        PartiNo = 14,
        [Description("Kısa text alanları için standart uzunluk sağlar(60-100 px)")]
        KisaMetin = 15,
        [Description("Orta uzunluktaki text alanları için standart uzunluk sağlar(100-150 px)")]
        OrtaMetin = 16,
        [Description("Uzun text alanları için standart uzunluk sağlar(150-250 px)")]
        UzunMetin = 17,
        [Description("Emanet,alacak,borç,bakiye,tutar vb alanlar için standart uzunluk sağlar")]
        Tutar = 18,
        [Description("Normal adet ve tutar başlıkları için küçük gridlerde daha küçük sutun genişliği için")]
        AdetTutarKucukSutun = 19,
        [Description("TC no için standart uzunluk sağlar")]
        Tckn = 20,
        [Description("Adet,stok,miktar,yüzde vb alanlar için belirli uzunluk sağlar")]
        AdetMiktar = 21,
        [Description("Sütun başlığı normalden biraz uzun olan, adet,stok,miktar,yüzde vb alanlar için belirli uzunluk sağlar")]
        AdetMiktarUzunSutun = 22,
        [Description("Gsm ve tel no lar için standat uzunluk sağlar")]
        GsmTelNo = 23,
        [Description("Boolean alanlar için standart uzunluk sağlar")]
        CheckboxField = 24,
        [Description("Sütün sayısı az olan ve resize olmayan gridview larda, istenilen sütunun, gridin geri kalan kısmını doldurması içindir.")]
        BestFit=25
    }
}
