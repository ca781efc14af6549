/*
 * Batch request wrapping many SayimBilgiGuncelleListObject items, each of which also inherits the
 * BaseBusinessRequest members through SayimBilgiGuncelleObjectRequest.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;


namespace RALSAREL.Common.BusinessMessages.Sayim
{
    [DataContract]
    public class SayimBilgiGuncelleObjectListRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<SayimBilgiGuncelleListObject> GuncellemeBilgiList { get; set; }
    }
}
