/*
 * Members are numbered in tens from 10 to 60 under a data contract, and NotSet (0) is the default.
 * Every other member has a Description with its display name, which reflection must read.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace RALSAREL.Common.Objects.Enums
{
    [DataContract]
    public enum ProvizyonEnum
    {
        [EnumMember]
        NotSet = 0,
        [EnumMember]
        [Description("Acıbadem")]
        AciBadem = 10,
        [EnumMember]
        [Description("Allianz")]
        Allianz = 20,
        [EnumMember]
        [Description("İş Bankası")]
        IsBankasi = 30,
        [EnumMember]
        [Description("Anadolu Sigorta")]
        AnadoluSigorta = 40,
        [EnumMember]
        [Description("Vakıfbank")]
        VakifBank = 50,
        [EnumMember]
        [Description("Eureko")]
        Eureko = 60
    }
}
