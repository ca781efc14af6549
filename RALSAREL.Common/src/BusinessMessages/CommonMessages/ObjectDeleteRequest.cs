#region  Using Directives

using System.Runtime.Serialization;

#endregion

namespace RALSAREL.Common.BusinessMessages.CommonMessages
{
    /// <summary>
    /// A generic delete by item or by id.
    /// </summary>
    [DataContract]
    public class ObjectDeleteRequest : BaseBusinessRequest
    {
        #region  Public Properties

        /// <summary>
        /// Typed as object, so its runtime type must be known to the serializer.
        /// </summary>
        [DataMember]
        public object DeleteItem { get; set; }

        [DataMember]
        public int id { get; set; }

        #endregion
    }

    /// <summary>
    /// Eğer kullanıcının sadece pasife alınması değilde tamamen silinmesi istenirse
    /// TamamenSil değişkeni true atanması gerekiyor
    /// </summary>
    [DataContract]
    public class DeleteUserRequest : ObjectDeleteRequest
    {
        #region  Public Properties

        /// <summary>
        /// Defaults to false, which means the user is set to passive.
        /// </summary>
        [DataMember]
        public bool TamamenSil
        {
            get; set;
        }

        #endregion
    }
}
