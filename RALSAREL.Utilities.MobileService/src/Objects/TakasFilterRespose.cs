/*
 * Adds a Result list of Takas records to ServiceResponse; it stays null until assigned.
 */
using System.Collections.Generic;

namespace RALSAREL.Utilities.MobileService.Objects
{
public class TakasFilterRespose : ServiceResponse
{
    public List<Takas> Result { get; set; }
  }
}
