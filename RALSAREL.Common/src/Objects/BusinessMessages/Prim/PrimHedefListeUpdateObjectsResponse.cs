/*
 * Response for a bonus target update, with a public boolean field that starts false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Objects.BusinessMessages.Prim
{
    public class PrimHedefListeUpdateObjectsResponse : BaseBusinessResponse
    {
        public bool response = false;
    }
}
