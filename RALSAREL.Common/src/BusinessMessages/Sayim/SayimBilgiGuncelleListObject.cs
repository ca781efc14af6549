/*
 * Adds no members to SayimBilgiGuncelleObjectRequest and serves as the item type of both list
 * contracts.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Sayim
{
    [DataContract]
    public class SayimBilgiGuncelleListObject:SayimBilgiGuncelleObjectRequest
    {

    }
}
