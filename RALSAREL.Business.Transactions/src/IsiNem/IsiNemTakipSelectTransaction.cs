/*
 * Returns the ralsarel_tbl_nem_isi_takip rows for one nesne_id within the bounds tarih_start and
 * tarih_end by calling fun_nem_isi_takip_select_by_nesne. The first result table is mapped into
 * SonucList. An empty result still counts as success and leaves SonucList unassigned by this
 * method.
 */
#region [Using library...]
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.IsiNem;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
#endregion

namespace RALSAREL.Business.Transactions.IsiNem
{
    public class IsiNemTakipSelectTransaction : BaseBusinessTransaction
    {
        #region [METHOD: ExecuteTransaction]
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            #region [Objects]
            IsiNemTakipSelectRequest request = RequestMessage as IsiNemTakipSelectRequest;
            IsiNemTakipSelectResponse response = new IsiNemTakipSelectResponse();
            Data.DBExecuter.Interfaces.ICommandExecuter executer = Data.DependencyController.Build.GetCommandExecuter();
            #endregion
            try
            {
                #region [Parameters Defined...]
                Data.DBExecuter.DBHelpers.ParameterBag parameter = new Data.DBExecuter.DBHelpers.ParameterBag();
                // The three values are passed as they are. Whether the bounds are inclusive, and
                // what happens when tarih_start is after tarih_end, is decided by the stored
                // function.
                parameter.AddNewParameter("_nesne_id", request.nesne_id);
                parameter.AddNewParameter("_tarih_start", request.tarih_start);
                parameter.AddNewParameter("_tarih_end", request.tarih_end);
                #endregion

                Data.DBExecuter.DBBases.ResultBag result = executer.ExecuteSpReader("fun_nem_isi_takip_select_by_nesne", parameter);

                if (result.HasValue == true)
                {
                    // SonucList receives MapMultipleObject's return value directly, without ToList
                    // or an array copy.
                    response.SonucList = result.FirstTable.MapMultipleObject<ralsarel_tbl_nem_isi_takip>();
                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                // A request of another type makes request null, and the exception from reading
                // nesne_id lands here.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
        #endregion
    }
}
