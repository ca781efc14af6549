/*
 * Loads every row returned by the parameterless stored function fun_hasta_cari_grup_selectall and
 * returns them as an array of ralsarel_tbl_hasta_cari_grup in an ObjectSelectAllResponse. The
 * request argument is never read.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;
using BaseBusinessResponse = RALSAREL.Common.BusinessMessages.BaseBusinessResponse;

namespace RALSAREL.Business.Transactions.SMS.HastaSmsGrup
{
    public class HastaGruplariSecTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest requestMessage = null)
        {
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();
            ICommandExecuter executer = Build.GetCommandExecuter(true);
            try
            {
                var sonuc = executer.ExecuteSpReader("fun_hasta_cari_grup_selectall");
                // IsTransactionSuccess is set only when rows come back, so an empty result leaves
                // the flag at its default and SelectedAllItem unset.
                if (sonuc.HasValue)
                {
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_hasta_cari_grup>(sonuc.FirstTable);
                    response.IsTransactionSuccess = true;
                }
            }
            catch
            {
                // Exceptions are caught without a type filter and show up only as a false flag.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
