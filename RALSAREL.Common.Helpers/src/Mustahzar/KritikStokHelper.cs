/*
 * Returns the critical stock level for the current calendar month by choosing one of twelve
 * per-month fields of a KritikStokInfo.
 */
using System;
using RALSAREL.Common.Objects.Product;

namespace RALSAREL.Common.Helpers.Mustahzar
{
  public static  class KritikStokHelper
    {
      public static int GetCurrentStok(KritikStokInfo stokInfo)
      {
          // DateTime.Month is always 1 to 12, so every call hits one case and this 0 is never
          // returned as a default.
          int kritikStok = 0;
          // Reads the local clock, so the result depends on when the call runs. For example, in
          // March Month is 3 and mart_kritik_stok is returned.
          DateTime datetime = DateTime.Now;
          switch (datetime.Month)
          {
              case 1:
                  kritikStok = stokInfo.ocak_kritik_stok;break;
              case 2:
                  kritikStok = stokInfo.subat_kritik_stok; break;
              case 3:
                  kritikStok = stokInfo.mart_kritik_stok; break;
              case 4:
                  kritikStok = stokInfo.nisan_kritik_stok; break;
              case 5:
                  kritikStok = stokInfo.mayis_kritik_stok; break;
              case 6:
                  kritikStok = stokInfo.haziran_kritik_stok; break;
              case 7:
                  kritikStok = stokInfo.temmuz_kritik_stok; break;
              case 8:
                  kritikStok = stokInfo.agustos_kritik_stok; break;
              case 9:
                  kritikStok = stokInfo.eylul_kritik_stok; break;
              case 10:
                  kritikStok = stokInfo.ekim_kritik_stok; break;
              case 11:
                  kritikStok = stokInfo.kasim_kritik_stok; break;
              case 12:
                  kritikStok = stokInfo.aralik_kritik_stok; break;
          }
          return kritikStok;
      }
    }
}
