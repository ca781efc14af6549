/*
 * Lists three actions with implicit values 0 to 2, each carrying a Description attribute with its
 * display text.
 */
namespace RALSAREL.Common.Objects.Enums
{
    public enum ProvizyonActions
    {
        [System.ComponentModel.Description("Kopkan / İptal")]
        KopkanIptal,
        [System.ComponentModel.Description("Muayene Ekle")]
        MuayeneEkle,
        [System.ComponentModel.Description("Geri Ödeme Talebi")]
        GeriOdemeTalebi

    };
}
