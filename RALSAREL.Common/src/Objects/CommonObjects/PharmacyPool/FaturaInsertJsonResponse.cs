/*
 * Result of inserting an exchange invoice: the new TakasFaturaId, flags for success,
 * authentication and errors, and an error text.
 */
namespace RALSAREL.Common.Objects.CommonObjects.PharmacyPool
{
    public class FaturaInsertJsonResponse
    {
       
        public int TakasFaturaId { get; set; }
        public bool IsTransactionSuccess { get; set; }
        public bool HasErrorMessage { get; set; }
        public bool AuthenticationSuccess { get; set; }
        public string ErrorMessageText { get; set; }


    }
}
