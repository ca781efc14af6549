/*
 * Two data-contract responses built on ECPGetReceteResponseObj: ECPGetReceteResponse returns a
 * list of them in ReceteList, and ECPReceteResponse returns a single one in Recete.
 */
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.ECP
{
    [System.Runtime.Serialization.DataContractAttribute]
    public class ECPGetReceteResponse : BaseBusinessResponse
    {
        [System.Runtime.Serialization.DataMemberAttribute]
        public List<ECPGetReceteResponseObj> ReceteList { get; set; }
    }

    [System.Runtime.Serialization.DataContractAttribute]
    public class ECPReceteResponse : BaseBusinessResponse
    {
        [System.Runtime.Serialization.DataMemberAttribute]
        public ECPGetReceteResponseObj Recete { get; set; }
    }


}
