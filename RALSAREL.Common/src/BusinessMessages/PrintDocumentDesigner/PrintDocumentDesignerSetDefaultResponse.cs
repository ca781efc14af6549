using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.PrintDocumentDesigner
{
    /// <summary>
    /// Varsayılan Tasarım Ayarlayacak Response
    /// </summary>
    [DataContract]
    public class PrintDocumentDesignerSetDefaultResponse : BaseBusinessResponse
    {
        
    }
}
