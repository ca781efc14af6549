/*
 * Looks up a single text value for a sales id through fun_satis_hasta_tckn_select_by_id and
 * returns it as SelectedByIdItem.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class SatisFaturaTCKNSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // It reuses the generic select-by-id messages, so the request carries only an id.
            ObjectSelectByIdRequest PageRequestMessage = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse Response = new ObjectSelectByIdResponse();

            ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                ParameterBag Bag = new ParameterBag();
                Bag.AddNewParameter("_id", PageRequestMessage.id);
                var result = executer.ExecuteSpReader("fun_satis_hasta_tckn_select_by_id", Bag);

                if (result.HasValue)
                {
                    // The value is taken from the first column of the first row and converted to a
                    // string.
                    string TCKN = result.FirstTable.Rows[0][0].ToString();
                    Response.SelectedByIdItem = TCKN;

                }

                // Success is true even when no row comes back, in which case SelectedByIdItem
                // keeps its default.
                Response.IsTransactionSuccess = true;

            }
            catch (Exception)
            {
                // Any exception, including a null request from the as-cast, only sets success to
                // false.
                Response.IsTransactionSuccess = false;
            }
            return Response;

        }
    }
}
