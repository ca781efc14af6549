/*
 * Loads sale recete rows in two database calls: first by the start and end dates through
 * fun_satis_recete_selectbydate, then by the request's ReceteNoList through
 * fun_satis_recete_selectby_receteno_list. Each call's first result table fills its own response
 * list. A call that returns nothing gets an empty list instead, so on success both lists are
 * non-null.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System;
using System.Collections.Generic;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class SatisReceteSelectByDateTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            SatisFaturaSelectByDateRequest iRequest = RequestMessage as SatisFaturaSelectByDateRequest;
            SatisFaturaSelectByDateResponse iResponse = new SatisFaturaSelectByDateResponse();
            var iExecuter = Build.GetCommandExecuter(true);
            try
            {
                ParameterBag iParameterBag = new ParameterBag();
                iParameterBag.AddNewParameter("_recete_baslangic", iRequest.BaslangicTarihi);
                iParameterBag.AddNewParameter("_recete_bitis", iRequest.BitisTarihi);

                // A second bag is built up front for the number-list query, since the two
                // functions take different parameter names.
                ParameterBag iParameterBag2 = new ParameterBag();
                iParameterBag2.AddNewParameter("_recete_no_list", iRequest.ReceteNoList);

                var iResulta = iExecuter.ExecuteSpReader("fun_satis_recete_selectbydate", iParameterBag);

                if (iResulta.HasValue)
                {
                    iResponse.ReceteList = MappingHelper.MapMultipleObject<ralsarel_view_satis_recete>(iResulta.FirstTable);
                }
                else
                {
                    iResponse.ReceteList = new List<ralsarel_view_satis_recete>();
                }

                // iResulta is reused for the second call, so the first result has to be fully
                // mapped before this line overwrites it.
                iResulta = iExecuter.ExecuteSpReader("fun_satis_recete_selectby_receteno_list", iParameterBag2);

                if (iResulta.HasValue)
                {
                    iResponse.ReceteNoList = MappingHelper.MapMultipleObject<ralsarel_tbl_satis_recete>(iResulta.FirstTable);
                }
                else
                {
                    iResponse.ReceteNoList = new List<ralsarel_tbl_satis_recete>();
                }

                iResponse.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                // If either call throws, the whole transaction reports failure, even when the
                // first list was already filled.
                iResponse.IsTransactionSuccess = false;
            }
            return iResponse;
        }
    }
}
