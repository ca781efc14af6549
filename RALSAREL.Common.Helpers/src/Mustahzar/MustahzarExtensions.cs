using System;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Helpers.Mustahzar
{
   /// <summary>
   /// Mustahzar işlemlerere ait Extension class'ıdır.
   /// </summary>
   public static class MustahzarExtensions
    {
       /// <summary>
       /// Mustahzar tipinin detay bilgisi
       /// </summary>
       public static ralsarel_tbl_mustahzar_temel GetDetail<T>(this T TargetObject) where T : ralsarel_view_mustahzar_static_data
       {
           // Forwards to MustahzarHelper, so the detail lookup happens there and not in this
           // extension.
           return MustahzarHelper.MustahzarDetayGetir(TargetObject);
       }
       /// <summary>
       /// Mustahzar tipinin yabancı ilaç olup olmadığını belirler.
       /// </summary>
       public static bool YabanciIlac<T>(this T TargetObject) where T : ralsarel_view_mustahzar_static_data
       {
           return MustahzarHelper.YabanciIlacKontrol(TargetObject);
       }
       /// <summary>
       ///  Mustahzar tipinin kontrolTarih parametresindeki tarihe göre son alım maliyetinden getirir.
       /// </summary>
       public static decimal SonAlimMaliyetGetir<T>(this T TargetObject, DateTime? kontrolTarih = null) where T : ralsarel_view_mustahzar_static_data
       {
           return MustahzarHelper.SonAlimMaliyetGetir(TargetObject, kontrolTarih);
       }

       /// <summary>
       /// Unlike the other extensions here, this one takes a ralsarel_tbl_qr_kod, not a static-data
       /// view.
       /// </summary>
       public static decimal AlisFaturaAlimMaliyetGetir<T>(this T TargetObject) where T : ralsarel_tbl_qr_kod
       {
           return MustahzarHelper.AlisFaturaAlimMaliyetGetir(TargetObject);
       }
       /// <summary>
       /// Mustahzar tipinin reçete tipini getirir.
       /// </summary>
       public static string ReceteTipi<T>(this T TargetObject) where T : ralsarel_view_mustahzar_static_data
       {
           // Returns the view's own recete_tipi field directly, with no helper call and no check.
           return TargetObject.recete_tipi;
       }
    }
}
