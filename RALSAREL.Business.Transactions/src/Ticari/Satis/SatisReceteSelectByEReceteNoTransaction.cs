/*
 * Looks up sale recete rows whose e-recete numbers appear in the request's EReceteNoList, using
 * fun_satis_recete_selectby_ereceteno_list, and returns them as ralsarel_tbl_satis_recete objects
 * in ReceteList.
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
    public class SatisReceteSelectByEReceteNoTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            SatisFaturaSelectByEReceteNoRequest iRequest = RequestMessage as SatisFaturaSelectByEReceteNoRequest;
            SatisFaturaSelectByEReceteNoResponse iResponse = new SatisFaturaSelectByEReceteNoResponse();
            var iExecuter = Build.GetCommandExecuter(true);
            try
            {
                ParameterBag iParameterBag = new ParameterBag();
                iParameterBag.AddNewParameter("_erecete_no_list", iRequest.EReceteNoList);

                var iResulta = iExecuter.ExecuteSpReader("fun_satis_recete_selectby_ereceteno_list", iParameterBag);

                // On the success path ReceteList is always assigned: the mapped rows when the
                // function returns data, otherwise an empty list, so callers can iterate it after
                // success without a null check.
                if (iResulta.HasValue)
                {
                    iResponse.ReceteList = MappingHelper.MapMultipleObject<ralsarel_tbl_satis_recete>(iResulta.FirstTable);
                }
                else
                {
                    iResponse.ReceteList = new List<ralsarel_tbl_satis_recete>();
                }

                iResponse.IsTransactionSuccess = true;
            }
            catch (Exception iEx)
            {
                // Unlike the success path, this one does not set ReceteList; the exception is
                // logged with the transaction name as a prefix, and only the failure flag reaches
                // the caller.
                iResponse.IsTransactionSuccess = false;
                Logger?.Error("[SatisReceteSelectByEReceteNoTransaction] işleminde hata oluştu. ", iEx);
            }
            return iResponse;
        }
    }
}
