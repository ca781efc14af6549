/*
 * Carries one permission row for a ProcessId and GroupId pair as a data contract. It holds seven
 * Op flags, six matching Disable flags, CanEdit and a FunctionType. The class enforces no relation
 * between an Op flag and its Disable partner.
 */
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.Enums;


namespace RALSAREL.Common.Objects.Authentication
{
    /// <summary>
    /// Under [DataContract], DataContractSerializer sends only members marked [DataMember]. Every
    /// property here is marked, so a new property added without the attribute would be silently
    /// left out.
    /// </summary>
    [DataContract]
    public class AuthenticationFunction
    {
        [DataMember]
        public int ProcessId { get; set; }

        [DataMember]
        public int GroupId { get; set; }

        [DataMember]
        public string OpName { get; set; }

        [DataMember]
        public string OpDataBaseName { get; set; }

        [DataMember]
        public bool OpSelect { get; set; }

        [DataMember]
        public bool OpUpdate { get; set; }

        [DataMember]
        public bool OpDelete { get; set; }

        [DataMember]
        public bool OpAdd { get; set; }

        [DataMember]
        public bool OpAddPast { get; set; }

        [DataMember]
        public bool OpUpdatePast { get; set; }

        [DataMember]
        public bool OpDeletePast { get; set; }

        /// <summary>
        /// The six Disable flags pair one to one with the update, delete and add flags and their
        /// three Past forms. OpSelect is the only Op flag with no Disable partner.
        /// </summary>
        [DataMember]
        public bool OpUpdateDisable { get; set; }

        [DataMember]
        public bool OpDeleteDisable { get; set; }

        [DataMember]
        public bool OpAddDisable { get; set; }

        [DataMember]
        public bool OpAddPastDisable { get; set; }

        [DataMember]
        public bool OpUpdatePastDisable { get; set; }

        [DataMember]
        public bool OpDeletePastDisable { get; set; }

        [DataMember]
        public bool CanEdit { get; set; }

        [DataMember]
        public AuthenticationFunctionType FunctionType { get; set; }
    }
}
