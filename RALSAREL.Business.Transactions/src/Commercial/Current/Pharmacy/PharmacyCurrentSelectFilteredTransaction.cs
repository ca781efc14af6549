/*
 * Searches pharmacy accounts. Five filter values from the request are passed by name to the
 * filtered-select database function, and every row of the first result table is mapped into a
 * pharmacy entity and returned as a list. How empty or null filters are matched is decided by the
 * database function. Success is set after the mapping, so any throw reports failure and leaves the
 * list at its default.
 */
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.BusinessMessages.Current.Filter;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Commercial.Current.Pharmacy
{
    /// <summary>
    /// Searches pharmacies by name, first phone, e-mail, tax office and province.
    /// </summary>
    public class PharmacyCurrentSelectFilteredTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A message of another type casts to null and takes the no-filter path below instead
            // of throwing.
            EczaneSelectFilteredRequest RequestObject = RequestMessage as EczaneSelectFilteredRequest;
             

             
            EczaneSelectFilteredResponse ResponseObject = new EczaneSelectFilteredResponse();
          
            ICommandExecuter MyExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                ParameterBag FilterParameter = new ParameterBag();
                // With a null request no filters are added and the function is called with an
                // empty parameter bag.
                if (RequestObject != null)
                {
                    // Request fields are passed as given, nulls included. The parameter names must
                    // match the database function's own, so for example eczane_adi goes to
                    // "_eczaneadi" and vergi_dairesi goes to "_vergidaireadi".
                    FilterParameter.AddNewParameter("_eczaneadi", RequestObject.eczane_adi, false);
                    FilterParameter.AddNewParameter("_tel1", RequestObject.tel1, false);
                    FilterParameter.AddNewParameter("_eposta", RequestObject.eposta, false);
                    FilterParameter.AddNewParameter("_vergidaireadi", RequestObject.vergi_dairesi, false);
                    FilterParameter.AddNewParameter("_il", RequestObject.il, false);
                }
                ResultBag TransactionResult = MyExecuter.ExecuteSpReader("fun_cari_eczane_selectfiltered", FilterParameter);

                if (TransactionResult.HasValue)
                {
                    // The list stays at its default when nothing matches or when any step throws.
                    ResponseObject.eczaneList = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_cari_eczane>(TransactionResult.FirstTable).ToList();
                    
                }
                // Reached only when both the call and the mapping succeed, with or without
                // matching rows.
                ResponseObject.IsTransactionSuccess = true;
            }
            catch { ResponseObject.IsTransactionSuccess = false; }

            return ResponseObject;
        }
    }
}
