/*
 * Sends a list of invoice ids and a matching list of boolean flags to the stored routine
 * fun_fatura_alim_bildirim_durum_ayarla. The response only reports whether that call raised an
 * exception.
 */
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.BusinessMessages.ITS;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Data;

namespace RALSAREL.Business.Transactions.ITS
{
    public class FaturaITSAlimBildirimDurumAyarlaTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            // The `as` cast yields null for any other request type; the `?.` on the next
            // parameters then passes null values to the routine instead of throwing.
            var request = RequestMessage as FaturaITSAlimBildirimAyarlaRequest;
            var response = new FaturaITSAlimBildirimAyarlaResponse();
            try
            {
                // The flag is set to true before the database call, so it stays true unless an
                // exception reaches the catch below.
                response.IsTransactionSuccess = true;

                RALSAREL.Data.DBExecuter.Interfaces.ICommandExecuter cmdExecuter = Data.DependencyController.Build.GetCommandExecuter();
                RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag prm = new RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag();
                prm.AddNewParameter("_fatura_id_list", request?.FaturaIdList);
                // The flag list is bound with the executer's Boolean special type, unlike the id
                // list, which uses the default binding.
                prm.AddNewParameterSpecialType("_alim_bildirim_durum", request?.FaturaDurumList, RALSAREL.Data.DBExecuter.DBHelpers.SpecialTypes.Boolean);
                cmdExecuter.ExecuteSpNonReader("fun_fatura_alim_bildirim_durum_ayarla", prm);
                
            }
            catch 
            {
                // Every exception is turned into a false flag with no message or log, and the same
                // response object is returned.
                response.IsTransactionSuccess = false;
                return response;
            }

            return response;
        }
    }
}
