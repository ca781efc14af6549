/*
 * Looks up ralsarel_tbl_medula_aktarilamayan_recete rows by prescription number through
 * fun_medula_aktarilamayan_recete_select_byreceteno. It reuses the request and response types of
 * the user-id lookup and reads only ReceteNo from the request. When a result comes back, its first
 * table is mapped into ReceteList. Otherwise ReceteList is set to an empty list.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.Medula
{
    public class MedulaAktarilayanReceteSelectByReceteNumarasiTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as MedulaAktarilmayanReceteSelectByUserIdRequest;
            var response = new MedulaAktarilmayanReceteSelectByUserIdResponse();

            try
            {
                ICommandExecuter _commandExecuter = Data.DependencyController.Build.GetCommandExecuter();
                ParameterBag bag = new ParameterBag();

                // Only ReceteNo is bound, so a UserId set on the shared request type has no effect
                // on this lookup.
                bag.AddNewParameter("_recete_no", request.ReceteNo);

                ResultBag result = _commandExecuter.ExecuteSpReader("fun_medula_aktarilamayan_recete_select_byreceteno", bag);

                if (result.HasValue)
                {
                    response.ReceteList = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_medula_aktarilamayan_recete>(result.FirstTable).ToList();
                    response.IsTransactionSuccess = true;
                }

                else
                {
                    // An empty list rather than null lets callers enumerate ReceteList after a
                    // call that got no result.
                    response.ReceteList = new List<ralsarel_tbl_medula_aktarilamayan_recete>();
                    response.IsTransactionSuccess = false;
                }
                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {

                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
