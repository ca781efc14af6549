/*
 * Request message that pairs a list of ControlInfo entries with a list of
 * ralsarel_tbl_cari_data_update rows. ControlInfo couples a System.Type with an
 * OrfAutoCompleteDataType value. Both classes mark every property [DataMember], so all of them
 * travel in the serialized message.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.SystemTypes;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
    [DataContract]
    public class CariDataGuncellemeRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<ControlInfo> ControlInfoList { get; set; }
        [DataMember]
        public List<ralsarel_tbl_cari_data_update> UpdateInfo { get; set; }
    }
    [DataContract]
    public class ControlInfo
    {
        [DataMember]
        public Type ControlType { get; set; }
        [DataMember]
        public OrfAutoCompleteDataType ControlDataType { get; set; }
    }
}
