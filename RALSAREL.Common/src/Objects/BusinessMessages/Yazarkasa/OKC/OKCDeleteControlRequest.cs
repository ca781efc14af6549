/*
 * Request naming, by int id, the record for an OKC delete control.
 */
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Yazarkasa.OKC
{
  public  class OKCDeleteControlRequest : BaseBusinessRequest
    {
       public int id { get; set; }
    }
}
