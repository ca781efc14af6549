/*
 * Sets the disariya_satis column to a single value on every sales invoice whose id is in the
 * request's SatisFaturaIdList. The update is one text command, and the response reports only
 * whether it ran without throwing.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Linq;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class SatisFaturaSetDisariyaSatisTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            SatisFaturaSetDisariyaSatisRequest PageRequestMessage = RequestMessage as SatisFaturaSetDisariyaSatisRequest;
            SatisFaturaSetDisariyaSatisResponse Response = new SatisFaturaSetDisariyaSatisResponse();

            ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                // Concatenating with "" turns a null value into an empty string. Doubling each
                // single quote keeps the value inside the quoted SQL literal.
                string disariyaSatis = (PageRequestMessage.disariyaSatis + "").Replace("'", "''");
                // The ids are joined with commas into the IN list, so [4, 9] gives "WHERE id in
                // (4,9)".
                string query = string.Format("UPDATE ralsarel_tbl_satis_fatura SET disariya_satis = '{0}' WHERE id in ({1});", disariyaSatis, string.Join(",", PageRequestMessage.SatisFaturaIdList));
                executer.ExecuteCommandNonReader(query, false);
                Response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // Any failure, including a null request from the as-cast, only sets success to
                // false.
                Response.IsTransactionSuccess = false;
            }

            return Response;
        }
    }
}
