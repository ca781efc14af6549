/*
 * Looks up ralsarel_tbl_medula_aktarilamayan_recete rows for one user through
 * fun_medula_aktarilamayan_recete_select_byuserid and returns them in ReceteList. It is the same
 * flow as the prescription-number lookup, which shares these request and response types. Here only
 * UserId is bound as _user_id.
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
    public class MedulaAktarilayanReceteSelectByUserIdTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as MedulaAktarilmayanReceteSelectByUserIdRequest;
            var response = new MedulaAktarilmayanReceteSelectByUserIdResponse();

            try
            {
                ICommandExecuter _commandExecuter = Data.DependencyController.Build.GetCommandExecuter();
                ParameterBag bag = new ParameterBag();

                bag.AddNewParameter("_user_id", request.UserId);

                ResultBag result = _commandExecuter.ExecuteSpReader("fun_medula_aktarilamayan_recete_select_byuserid", bag);

                // With a result, every row of the first table is mapped in table order. Without
                // one, the else branch gives an empty list, so ReceteList is never left null
                // unless an exception stops the method first.
                if (result.HasValue)
                {
                    response.ReceteList = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_medula_aktarilamayan_recete>(result.FirstTable).ToList();
                    response.IsTransactionSuccess = true;
                }

                else
                {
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
