/*
 * Compares the payment terms of two institutions through fun_cari_kurum_odeme_sarti_karsilastir
 * and reports in OdemeTipiFarkli whether they differ. The flag starts as true and is replaced only
 * by the boolean in the first column of the first returned row. Exceptions are written with
 * SystemHelpers.SaveExceptionLog, and IsTransactionSuccess is never set here.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Current;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Data;

namespace RALSAREL.Business.Transactions.Commercial.Current.Institution
{
    public class CariKurumOdemeTipiKarsilastirTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var request = requestMessage as CariKurumOdemeTipiKarsilastirRequest;
            var response = new CariKurumOdemeTipiKarsilastirResponse();
            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                ParameterBag parameters = new ParameterBag();

                // A null or mismatched request skips the query, leaving OdemeTipiFarkli as the
                // response was constructed.
                if (request != null)
                {
                    parameters.AddNewParameter("_kurum_1", request.Kurum1);
                    parameters.AddNewParameter("_kurum_2", request.Kurum2);

                    // Defaulting to "different" means an empty result or a failed call reads as a
                    // mismatch, not a match.
                    response.OdemeTipiFarkli = true;

                    ResultBag result = commandExecuter.ExecuteSpReader("fun_cari_kurum_odeme_sarti_karsilastir", parameters);
                    if (result.HasValue)
                    {
                        // A value that is not a bool, DBNull included, throws an
                        // InvalidCastException; it is logged and the flag stays true.
                        bool farkli = result.FirstTable.Rows[0].Field<bool>(0);
                        response.OdemeTipiFarkli = farkli;
                    }
                }
            }
            catch (Exception ex)
            {
                SystemHelpers.SaveExceptionLog(ex, "");
            }

            return response;
        }
    }
}
