/*
 * Carries an IslemNo string together with a MedulaEnum.SonlandirmaDurum value. The answer comes
 * back in ReceteSelectWithIslemNoObjectsResponse.
 */
using RALSAREL.Common.Objects.Constants.Enums;
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class ReceteSelectWithIslemNoObjectsRequest : BaseBusinessRequest
    {
        [DataMember]
        public String IslemNo { get; set; }

        [DataMember]
        public MedulaEnum.SonlandirmaDurum SonlandirmaDurum { get; set; }
    }
}
