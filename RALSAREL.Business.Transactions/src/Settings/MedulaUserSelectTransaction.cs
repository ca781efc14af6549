/*
 * Reads the Medula settings through fun_sys_settings_medula_selectall, called without parameters.
 * The first returned row is mapped into a ralsarel_sys_medula_settings object returned in
 * SelectedByIdItem.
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

namespace RALSAREL.Business.Transactions.Settings
{
    public class MedulaUserSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdResponse result = new ObjectSelectByIdResponse();
            ICommandExecuter cmdExecuter = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag selectParameters = new ParameterBag();
                var respBlg = cmdExecuter.ExecuteSpReader(@"fun_sys_settings_medula_selectall");
                // When HasValue is false, SelectedByIdItem stays unset while the transaction still
                // reports success. If several rows come back, only the first is mapped.
                if (respBlg.HasValue)
                {
                    result.SelectedByIdItem = MappingHelper.MapSingleObject<ralsarel_sys_medula_settings>(respBlg.FirstTable.Rows[0]);
                }
                result.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                
            }

            // This line is also reached after an exception. IsTransactionSuccess is then never set
            // to true and keeps whatever value the response was created with.
            return result;
        }
    }
}
