using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.PrintDocumentDesigner
{
    /// <summary>
    /// Printdesign işlemlerinde insert işlemleri için kullanılan generic request model.
    /// </summary>
    [DataContract]
    public class PrintDocumentDesignInsertRequest : BaseBusinessRequest
    {
        /// <summary>
        /// Printdesign işlemlerinde insert işlemleri için kullanılan Nesne.
        /// </summary>
        [DataMember]
        public object InsertItem { get; set; }
    }
}
