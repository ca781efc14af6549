/*
 * Server response whose payload, SelectedByIdListItem, is typed as object, so callers must cast
 * it; flags and text report success, authentication and errors.
 */
namespace RALSAREL.Common.Objects.CommonObjects.PharmacyPool
{
    public class SunucuResponse
    {
        public object SelectedByIdListItem { get; set; }
        public bool IsTransactionSuccess { get; set; }
        public bool HasErrorMessage { get; set; }
        public bool AuthenticationSuccess { get; set; }
        public string ErrorMessageText { get; set; }
        
    }
}
