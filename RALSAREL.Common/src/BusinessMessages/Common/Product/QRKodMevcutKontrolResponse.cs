/*
 * Response with one boolean, Mevcut; since a bool defaults to false, an unset value reads the same
 * as a negative answer.
 */
#region  Using Directives

using System.Runtime.Serialization;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    [DataContract]
    public class QRKodMevcutKontrolResponse : BaseBusinessResponse
    {
        #region  Public Properties

        ///<summary>
        ///Karekod veritabanında var ise dönen bilgi.
        ///</summary>
        [DataMember]
        public bool Mevcut { get; set; }
        #endregion

    }
}
