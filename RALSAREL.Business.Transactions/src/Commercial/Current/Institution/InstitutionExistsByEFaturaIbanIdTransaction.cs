/*
 * Checks whether any institution row references a given e-invoice IBAN id, using an inline SQL
 * exists query, and returns the boolean with the id echoed back. Errors are logged and reported
 * through HasErrorMessage and ErrorMessageText as well as IsTransactionSuccess.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.BusinessMessages.Current;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;
using System;
using System.Globalization;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Commercial.Current.Institution
{
    public class InstitutionExistsByEFaturaIbanIdTransaction : BaseBusinessTransaction
    {
        #region Private Members

        /// <summary>
        /// One logger for the class, resolved from the declaring type when the type initializes.
        /// </summary>
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion Private Members

        #region Public Methods

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var request = requestMessage as InstitutionExistsByEFaturaIbanIdRequest;
            var response = new InstitutionExistsByEFaturaIbanIdResponse();

            try
            {
                // The round trip through an invariant-culture string and long.Parse means only an
                // integer is formatted into the SQL text. For example, 42 becomes "42" and then
                // 42L; a value that does not parse throws FormatException or OverflowException,
                // which lands in the catch.
                long ibanId = long.Parse(Convert.ToString(request.e_fatura_iban_id, CultureInfo.InvariantCulture), NumberStyles.Integer, CultureInfo.InvariantCulture);
                // The select exists(...) form yields one row with one boolean column.
                string query = string.Format(CultureInfo.InvariantCulture, "select exists(select 1 from ralsarel_tbl_cari_kurum etck where etck.efatura_iban_id = {0});", ibanId);

                var select = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true).ExecuteReaderCommand(query, false);

                if (select.HasValue)
                {
                    // Cell [0][0] holds that boolean; the id is echoed only when a result table
                    // came back.
                    response.exists = Convert.ToBoolean(select.FirstTable.Rows[0][0]);
                    response.e_fatura_iban_id = request.e_fatura_iban_id;
                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                response.HasErrorMessage = true;
                response.IsTransactionSuccess = false;
                response.ErrorMessageText = ex.Message;

                log.Error("[InstitutionExistsByEFaturaIbanIdTransaction] efatura iban id'ye göre kurum kontrolünde bir hata oluştu.", ex);
            }

            return response;
        }

        #endregion Public Methods
    }
}
