/*
 * Status values for EczacıPOS transactions and their sale cancellations, numbered implicitly 0 to
 * 13 in declaration order, so PENDING is the default. Each Description holds Turkish display text
 * that only reflection reads, since ToString yields the member name.
 */
using System.ComponentModel;

namespace RALSAREL.Common.Objects.Constants.Enums
{
    public static class EczaciPOSDurumEnums
    {
        public enum EczaciPOSDurum
        {
            [Description("Bekleyen")] PENDING,
            [Description("Terminalde")] ON_TERMINAL,
            [Description("İptal Edildi")] CANCELLED,
            [Description("Ödeme İşlemi Devam Ediyor")] IN_PROGRESS,
            [Description("Başarısız")] FAILED,
            [Description("Başarılı")] SUCCESS,
            [Description("Terk Edildi")] ABORTED,
            /// <summary>
            /// Inserting a member anywhere above shifts every later number.
            /// </summary>
            [Description("Satış İptal Bekleyen")] SALE_CANCEL_PENDING,
            [Description("Satış İptal Terminalde")] SALE_CANCEL_ON_TERMINAL,
            [Description("Satış İptal Başarısız")] SALE_CANCEL_FAILED,
            [Description("Satış İptal Edildi")] SALE_CANCELLED,
            [Description("Satış İptal Başarılı")] SALE_CANCEL_SUCCESS,
            [Description("EczacıPos Kayıt Kuyruğunda Bekliyor")] ECZACIPOS_KUYRUGUNDA_BEKLIYOR,
            [Description("EczacıPos Kayıt Hatası")] ECZACIPOS_KAYIT_HATASI,
        }
    }
}
