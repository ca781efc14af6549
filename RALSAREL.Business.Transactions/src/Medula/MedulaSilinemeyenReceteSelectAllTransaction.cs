/*
 * Lists all deleted-prescription records for callers with list permission on the Medula product
 * module. The stored function fun_medula_silinen_recete_select runs with no arguments, and every
 * row of its first result table is mapped into the SelectedAllItem array.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using System;
using System.Linq;

namespace RALSAREL.Business.Transactions.Medula
{
    /// <summary>
    /// Lists every deleted-prescription record. No request fields are read, so the request may be
    /// null.
    /// </summary>
    public class MedulaSilinemeyenReceteSelectAllTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.Medula_Urun_Modulu;
            }
        }

        public override AuthenticationOperationType OperationType
        {
            get
            {
                // This is a read, so it asks for the list permission rather than add or update.
                return AuthenticationOperationType.Listele;
            }
        }
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var response = new ObjectSelectAllResponse();

            try
            {
                // No parameter bag is passed, so no filter argument reaches the function.
                var result = Data.DependencyController.Build.GetCommandExecuter().ExecuteSpReader("fun_medula_silinen_recete_select");

                // Without braces, only the mapping line depends on HasValue. When there is no
                // value, SelectedAllItem stays unset, yet success is still set to true below.
                if (result.HasValue)
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_medula_silinen_recete>(result.FirstTable).ToArray();

                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                // The exception is neither logged nor rethrown, so the caller sees only the false
                // flag.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
