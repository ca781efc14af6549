/*
 * Response message returning an untyped object array, so readers must cast each element to use it.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
    [DataContract]
    public class ObjectSelectByCurrentIdResponse : BaseBusinessResponse
    {
        [DataMember]
        public object [] SelectedByCurrentIdItems { get; set; }
    }
}
