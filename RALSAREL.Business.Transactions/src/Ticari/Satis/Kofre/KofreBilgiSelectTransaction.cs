/*
 * Reads bundle header rows from a stored function, filtered by the start and end dates in the
 * request, and maps them into an array on the response. Any exception is logged and turns
 * IsTransactionSuccess to false instead of propagating to the caller.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Ticari.Kofre;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.Ticari.Satis.Kofre
{
    public class KofreBilgiSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            // With a null request nothing is queried and IsTransactionSuccess stays at its
            // default.
            KofreSelectRequest req = requestMessage as KofreSelectRequest;
            KofreSelectResponse res = new KofreSelectResponse();

            ICommandExecuter comExe = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {

                ParameterBag pSelect = new ParameterBag();
                // A request of another type also becomes null through the as cast and takes this
                // same path.
                if (req != null)
                {
                    // These parameter names must match the stored function's argument names
                    // exactly.
                    pSelect.AddNewParameter("_baslangic_tarihi", req.BaslangicTarih);
                    pSelect.AddNewParameter("_bitis_tarihi", req.BitisTarih);

                    ResultBag resultData = comExe.ExecuteSpReader("fun_kofre_bilgi_select_filtered", pSelect);

                    // Success is set once the call returns and before the rows are checked, so it
                    // means only that the query ran.
                    res.IsTransactionSuccess = true;
                    if (resultData.HasValue)
                    {
                        // With no rows KofreListe keeps its default while success is true.
                        res.KofreListe = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_kofre_bilgi>(resultData.FirstTable);
                    }
                }
            }
            catch (Exception ex)
            {
                SystemHelpers.SaveExceptionLog(ex,"");
                res.IsTransactionSuccess = false;
            }

            return res;
        }
    }
}
