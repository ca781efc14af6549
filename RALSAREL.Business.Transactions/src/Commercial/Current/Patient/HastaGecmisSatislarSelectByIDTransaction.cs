/*
 * Fetches the sales list rows for one patient id through fun_satis_liste_selectbyhastaid. Each row
 * of the first result table is mapped to ralsarel_view_satis_liste and returned as SatisList. The
 * command executer is always built new here; OpenCommandExecuter is never read from the request.
 */
using System;
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Commercial.Current.Patient
{
    public class HastaGecmisSatislarSelectByIDTransaction : BaseBusinessTransaction
    {
      public override  BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            HastaGecmisSatislarSelectByIdRequest hastaListRqMessage = RequestMessage as HastaGecmisSatislarSelectByIdRequest;
            HastaGecmisSatislarSelectByIdResponse hastaListResultMessage = new HastaGecmisSatislarSelectByIdResponse();

            // A fresh executer is taken from the dependency controller on every call, so this read
            // does not run on any executer the caller has open.
            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag SpParameter = new ParameterBag();

                SpParameter.AddNewParameter("_hasta_id", hastaListRqMessage.HastaID);

                var ResTbl = commandExecuter.ExecuteSpReader("fun_satis_liste_selectbyhastaid", SpParameter);

                if (ResTbl.HasValue)
                {
                    hastaListResultMessage.SatisList = MappingHelper.MapMultipleObjectToCollection<ralsarel_view_satis_liste>(ResTbl.FirstTable).ToList();
                }
                // Set even when HasValue is false, in which case SatisList keeps whatever the
                // response constructor gave it. Only an exception makes the result false.
                hastaListResultMessage.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                hastaListResultMessage.IsTransactionSuccess = false;
            }

            return hastaListResultMessage;
        }
    }
}
