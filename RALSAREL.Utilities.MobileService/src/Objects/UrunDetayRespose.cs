/*
 * A hub answer carrying a list of UrunDetay alongside the inherited ResponseStatus.
 */
using System.Collections.Generic;

namespace RALSAREL.Utilities.MobileService.Objects
{
    public class UrunDetayRespose : ServiceResponse
    {
        public List<UrunDetay> DetayBilgi { get; set; }
    }
}
