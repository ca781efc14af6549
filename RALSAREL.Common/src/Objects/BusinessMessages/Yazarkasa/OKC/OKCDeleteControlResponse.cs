/*
 * Response returning the delete control's outcome as a single bool Result.
 */
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Yazarkasa.OKC
{
  public  class OKCDeleteControlResponse : BaseBusinessResponse
    {
      public bool Result { get; set; }
    }
}
