/*
 * Response with no data members beyond those BaseBusinessResponse declares.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Settings
{
    [DataContract]
    public class UpdateLastBackupDateResponse : BaseBusinessResponse
    {
    }
}
