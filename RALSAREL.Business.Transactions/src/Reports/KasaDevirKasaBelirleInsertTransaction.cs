/*
 * Stores a kasa belirleme entry by sending its date, Tutar, UserId and KasaUserId to
 * fun_kasa_belirle_insert. It returns the new record's id, parsed from the first cell of the
 * result. The null check, parameter bag and id parsing follow the same pattern as the movement
 * insert.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.StaticData;

namespace RALSAREL.Business.Transactions.Reports
{
    public class KasaDevirKasaBelirleInsertTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            KasaDevirKasaBelirleRequest req = RequestMessage as KasaDevirKasaBelirleRequest;
            KasaDevirKasaBelirleResponse res = new KasaDevirKasaBelirleResponse();
            // A null or mistyped request returns a failed response without building an executer.
            if (req == null)
            {
                res.IsTransactionSuccess = false;
                return res;
            }

            ICommandExecuter _executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag prmBag = new ParameterBag();
                prmBag.AddNewParameter("_kasa_belirleme_tarih", req.KasaBelirlemeTarih);
                prmBag.AddNewParameter("_tutar", req.Tutar);
                prmBag.AddNewParameter("_user_id", req.UserId);
                prmBag.AddNewParameter("_kasa_user_id", req.KasaUserId);
                ResultBag b = _executer.ExecuteSpReader("fun_kasa_belirle_insert",
                    prmBag
                    );
                // The success flag is set only when a value comes back. Otherwise it keeps the
                // response's initial state.
                if (b.HasValue)
                {
                    res.IsTransactionSuccess = true;
                    // The first cell is parsed through its text, so a cell holding 12 gives Id 12.
                    // A non-numeric value or missing row throws, and the catch overrides the true
                    // set just above.
                    res.Id = Convert.ToInt32(b.FirstTable.Rows[0][0].ToString());
                }

            }
            catch (Exception ex)
            {
                res.IsTransactionSuccess = false;
            }
            return res;
        }
    }
}
