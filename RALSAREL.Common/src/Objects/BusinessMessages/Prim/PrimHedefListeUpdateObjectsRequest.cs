/*
 * Request carrying one bonus target record to update; the public pHedef field starts as a new,
 * empty instance.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Objects.BusinessMessages.Prim
{
    public class PrimHedefListeUpdateObjectsRequest : BaseBusinessRequest
    {
       public ralsarel_tbl_prim_hedef pHedef = new ralsarel_tbl_prim_hedef();
    }
}
