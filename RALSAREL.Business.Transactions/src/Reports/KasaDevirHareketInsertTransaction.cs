/*
 * Inserts a movement record by passing the request's KasaGiris, KasaCikis, user ids,
 * KasaBelirleIslemi and HareketlereIsle flags and KasaTutar to fun_kasa_hareket_insert. It returns
 * the id read from the first cell of the function's result. A request of any other type fails at
 * once, before the database is touched.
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
    public class KasaDevirHareketInsertTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            KasaDevirHareketRequest req = RequestMessage as KasaDevirHareketRequest;
            KasaDevirHareketResponse res = new KasaDevirHareketResponse();
            // A null request, or one of another type that the as-cast turns into null, returns a
            // failed response before an executer is built.
            if (req == null)
            {
                res.IsTransactionSuccess = false;
                return res;
            }
            ICommandExecuter _executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag prmBag = new ParameterBag();
                prmBag.AddNewParameter("_kasa_giris", req.KasaGiris);
                prmBag.AddNewParameter("_kasa_cikis", req.KasaCikis);
                prmBag.AddNewParameter("_user_id", req.UserId);
                prmBag.AddNewParameter("_kasa_belirle_islemi", req.KasaBelirleIslemi);
                prmBag.AddNewParameter("_hareketlere_isle", req.HareketlereIsle);
                prmBag.AddNewParameter("_kasa_belirleme_tutar", req.KasaTutar);
                prmBag.AddNewParameter("_kasa_user_id", req.KasaUserId);
                ResultBag b = _executer.ExecuteSpReader("fun_kasa_hareket_insert",
                    prmBag
                    );
                // IsTransactionSuccess is set to true only inside this branch. With no result
                // value, the response keeps the flag and Id it was created with.
                if(b.HasValue)
                {
                    res.IsTransactionSuccess = true;
                    // The first column of the first row is turned into text and parsed. For
                    // example, a cell holding 57 gives Id 57. A non-numeric value or an empty
                    // table throws, and the catch then turns the success flag set just above back
                    // to false.
                    res.Id = Convert.ToInt32(b.FirstTable.Rows[0][0].ToString());
                }

            }
            catch (Exception ex)
            {
                // Exceptions are swallowed here and reported only as a false flag.
                res.IsTransactionSuccess = false;
            }
            return res;
        }
    }
}
