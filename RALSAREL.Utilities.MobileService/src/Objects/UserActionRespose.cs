/*
 * Adds a KullaniciHareket list of UserAction entries to ServiceResponse; it stays null unless
 * assigned.
 */
using System.Collections.Generic;

namespace RALSAREL.Utilities.MobileService.Objects
{
public class UserActionRespose : ServiceResponse
{
    public List<UserAction> KullaniciHareket { get; set; }
  }
}
