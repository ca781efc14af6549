/*
 * Response message whose payload is a list of DataUpdateInfo entries. The file also defines two
 * data-contract classes, UpdateInfo and TableUpdateInfo, and a TableUpdateInfo list nests inside
 * UpdateInfo.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.SystemTypes;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
    [DataContract]
    public class CariDataGuncellemeResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<DataUpdateInfo> UpdateInfoList { get; set; }
    }

    [DataContract]
    public class UpdateInfo
    {
        [DataMember]
        public List<int> ViewIdList { get; set; }
        [DataMember]
        public List<TableUpdateInfo> TableInfoList { get; set; }
    }
    /// <summary>
    /// One entry per object: its Type and name identify it, and IdList holds its int ids.
    /// UpdateInfo keeps a list of these entries next to its own view id list.
    /// </summary>
    [DataContract]
    public class TableUpdateInfo
    {
        [DataMember]
        public Type ObjectType { get; set; }
        [DataMember]
        public string ObjectName { get; set; }
        [DataMember]
        public List<int> IdList { get; set; }
    }
}
