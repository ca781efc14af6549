/*
 * Looks up one institution main current account by institution name through the stored function
 * fun_cari_kurum_anakurum_selectbyname. The matching row is mapped to ralsarel_tbl_cari_kurum and
 * returned as kurum_bilgi.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Commercial.Current.Institution
{
    public class InstitutionCurrentMainSelectByNameTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Prefixed with an underscore, this column name gives the function parameter name
        /// "_kurumadi".
        /// </summary>
        const string IdentifyColumnField = "kurumadi";

        #region BaseBusinessTransaction Members

        /// <summary>
        /// Kurum ana cari hesap arama işlemi.
        /// </summary>
        /// <param name="RequestMessage"></param>
        /// <returns></returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            KurumSelectByNameRequest request = RequestMessage as KurumSelectByNameRequest;
            KurumSelectByNameResponse response = new KurumSelectByNameResponse();
            ralsarel_tbl_cari_kurum identifyObject = new ralsarel_tbl_cari_kurum();

            var Executor = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            // The name is read before the try block, so a message that is not a
            // KurumSelectByNameRequest throws here to the caller instead of being caught.
            string identifyParameter = request.kurumAdi;

            try
            {
                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_" + IdentifyColumnField, identifyParameter, false);

                var select = Executor.ExecuteSpReader("fun_cari_kurum_anakurum_selectbyname", parameterBag);
             
                if (select.HasValue)
                {
                    // Only the first row is mapped and any further rows are ignored; when nothing
                    // matches, kurum_bilgi stays unset.
                    response.kurum_bilgi = MappingHelper.MapSingleObject<ralsarel_tbl_cari_kurum>(select.FirstTable.Rows[0]);
                }
                // If the call or the mapping throws, the empty catch skips this line and the flag
                // keeps the value the new response gave it.
                response.IsTransactionSuccess = true;
            }
            catch { }

            return response;
        }

        #endregion
    }
}
