/*
 * Adds a Result list of Emanet records to the ServiceResponse members; it stays null unless
 * assigned.
 */
using System.Collections.Generic;
using RALSAREL.Utilities.MobileService.Objects;

namespace RALSAREL.Utilities.MobileService.Objects
{
  public class EmanetFilterRespose : ServiceResponse
  {
    public List<Emanet> Result { get; set; }
  }
}
