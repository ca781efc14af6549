/*
 * Six request/response contract pairs, each request carrying a string key or searchText, two of
 * them adding an int code, and each response wrapping a type from the imported RXWS integration
 * namespace in its yanit member. Wire names follow the property names because no DataMember sets
 * Name.
 */
using RALSAREL.Entegration.RXWSEntegration.RXWS;

namespace RALSAREL.Common.BusinessMessages.RXWS.EtkinMadde
{
    using System.Runtime.Serialization;

    [DataContract]
    public class EtkinMaddeUyarilarRequest : BaseBusinessRequest
    {
        [DataMember]
        public string em_kod { get; set; }
    }

    [DataContract]
    public class EtkinMaddeUyarilarResponse : BaseBusinessResponse
    {
        [DataMember]
        public arr_str_arrstr yanit { get; set; }
    }

    [DataContract]
    public class EtkinMaddeBulRequest : BaseBusinessRequest
    {
        [DataMember]
        public string searchText { get; set; }
    }

    [DataContract]
    public class EtkinMaddeBulResponse : BaseBusinessResponse
    {
        [DataMember]
        public arr_kodmadde yanit { get; set; }

        /// <summary>
        /// Sent as its own value next to yanit; nothing in this class derives it from the array.
        /// </summary>
        [DataMember]
        public int kayit_sayisi { get; set; }
    }

    [DataContract]
    public class EtkinMaddeEndKendYanRequest : BaseBusinessRequest
    {
        [DataMember]
        public string em_kod { get; set; }

        /// <summary>
        /// An int, so an unset code arrives as 0 rather than null.
        /// </summary>
        [DataMember]
        public int endkendyan_kod { get; set; }
    }

    [DataContract]
    public class EtkinMaddeEndKendYanResponse : BaseBusinessResponse
    {
        [DataMember]
        public arr_ikodmaddedurum yanit { get; set; }
    }

    [DataContract]
    public class EtkinMaddeEsAnlamlariRequest : BaseBusinessRequest
    {
        [DataMember]
        public string em_kod { get; set; }
    }

    [DataContract]
    public class EtkinMaddeEsAnlamlariResponse : BaseBusinessResponse
    {
        [DataMember]
        public esanlamlar yanit { get; set; }
    }

    [DataContract]
    public class EtkinMaddeGruplarRequest : BaseBusinessRequest
    {
        [DataMember]
        public string em_kod { get; set; }

        /// <summary>
        /// The same rule applies here: a value that is left out arrives as 0.
        /// </summary>
        [DataMember]
        public int grup_kod { get; set; }
    }

    [DataContract]
    public class EtkinMaddeGruplarResponse : BaseBusinessResponse
    {
        [DataMember]
        public arr_str2 yanit { get; set; }
    }

    [DataContract]
    public class EtkinMaddeTemelBilgilerRequest : BaseBusinessRequest
    {
        /// <summary>
        /// Named etkinmadde_kod rather than em_kod like the other requests, and the wire name
        /// follows it, so callers must set this exact member.
        /// </summary>
        [DataMember]
        public string etkinmadde_kod { get; set; }
    }

    [DataContract]
    public class EtkinMaddeTemelBilgilerResponse : BaseBusinessResponse
    {
        [DataMember]
        public em_temelbilgiler yanit { get; set; }
    }
}
