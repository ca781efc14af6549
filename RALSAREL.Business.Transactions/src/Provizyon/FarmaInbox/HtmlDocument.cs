/*
 * Declares an empty internal class with no members and no behavior.
 */
namespace RALSAREL.Business.Transactions.Provizyon.FarmaInbox
{
    class HtmlDocument
    {
    }
}
