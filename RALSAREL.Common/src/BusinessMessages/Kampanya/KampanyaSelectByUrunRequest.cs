/*
 * Serializable request carrying sales invoice line items through a public field rather than a
 * property; the field starts null.
 */
using System.Collections.Generic; 
using System.Runtime.Serialization;

using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.DataBaseTypes;



namespace RALSAREL.Common.BusinessMessages.Kampanya
{
    [DataContract]
    public class KampanyaSelectByUrunRequest : BaseBusinessRequest
    {
        [DataMember()]
        public List<SatisFaturaKalemler> Kalemler;

     }
}
