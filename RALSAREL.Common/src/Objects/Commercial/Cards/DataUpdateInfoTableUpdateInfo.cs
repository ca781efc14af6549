/*
 * Carries an object type both as a Type and as a name string, with a list of integer ids; all
 * three serialize.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Commercial.Cards
{ 
    [DataContract]
    public class DataUpdateInfoTableUpdateInfo
    {
        [DataMember]
        public Type ObjectType { get; set; }
        [DataMember]
        public string ObjectName { get; set; }
        [DataMember]
        public List<int> IdList { get; set; }
    }
}
