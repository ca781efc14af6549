/*
 * Response message returning a list of int ids in IlacIdList.
 */
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Current
{
    public class HastaEskiIlacSelectIdListResponse : BaseBusinessResponse
    {
        public List<int> IlacIdList { get; set; }
    }
}
