/*
 * Lists display invoices with their lines, plus the same success, authentication and error fields
 * that the other pool responses carry.
 */
using System.Collections.Generic;

namespace RALSAREL.Common.Objects.CommonObjects.PharmacyPool
{
    public class TakasJsonViewResponse
    {
        public List<FaturaList> FaturaList { get; set; }
        public bool IsTransactionSuccess { get; set; }
        public bool HasErrorMessage { get; set; }
        public bool AuthenticationSuccess { get; set; }
        public string ErrorMessageText { get; set; }
    }
}
