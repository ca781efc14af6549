/*
 * Response to an OKC list save that carries one integer id.
 */
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Yazarkasa
{
    public class OKCListSaveResponse : BaseBusinessResponse
    {
        public int id { get; set; }
    }
}
