/*
 * Abstract base for business requests: a serialized header, plus a force flag, an open command
 * executer and a free argument that XML serialization skips.
 */
using RALSAREL.Common.Objects.SystemTypes;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects;
using System.Xml.Serialization;

namespace RALSAREL.Common.BusinessMessages
{
    [Serializable]
    [DataContract]
    public abstract class BaseBusinessRequest
    {
        [DataMember]
        public BusinessRequestHeader Header { get; set; }
        /// <summary>
        /// Null when Header is unset; otherwise the header's user.
        /// </summary>
        public RALSARELUser RequestUser { get { if (Header == null) return null; return Header.User; } }
        public bool ForceExecute { get; set; }

        [XmlIgnore]
        public ICommandExecuter OpenCommandExecuter { get; set; }

        [XmlIgnore]
        public object PassArgument { get; set; }
    }
}
