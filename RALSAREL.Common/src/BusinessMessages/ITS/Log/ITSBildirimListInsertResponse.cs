/*
 * Empty response to the notification list insert; it adds no members.
 */
namespace RALSAREL.Common.BusinessMessages.ITS.Log
{
    public class ITSBildirimListInsertResponse :BaseBusinessResponse
    {
    }
}
