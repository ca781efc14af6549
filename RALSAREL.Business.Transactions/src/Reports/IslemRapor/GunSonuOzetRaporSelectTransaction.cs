/*
 * Reads the fun_gun_sonu_ozet_rapor summary for a date range, user name and operation type, and
 * returns it as a list of ralsarel_view_gun_sonu_rapor in GunSonuOzetList. Any exception is
 * reported as IsTransactionSuccess false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Raporlar.IslemRaporlari;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System;
using System.Linq;


namespace RALSAREL.Business.Transactions.Reports.IslemRapor
{
    public class GunSonuOzetRaporSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            GunSonuRaporOzetSelectRequest RequestMsg = RequestMessage as GunSonuRaporOzetSelectRequest;
            GunSonuRaporOzetSelectResponse ResponseMsg = new GunSonuRaporOzetSelectResponse();
            var DbExecuter = Build.GetCommandExecuter(true);
            try
            {
                ParameterBag PBag = new ParameterBag();
                // When the request is null or of another type, no query runs and the method still
                // reports success, with GunSonuOzetList left at the response's initial value.
                if (RequestMsg != null)
                {
                    PBag.AddNewParameter("_baslangic_tarihi", RequestMsg.StartDate);
                    PBag.AddNewParameter("_bitis_tarihi", RequestMsg.EndDate);
                    PBag.AddNewParameter("_user_name", RequestMsg.UserName);
                    // IslemTipi is sent under the name _operation_id, and the dates are passed as
                    // received, without the ConvertHelper helpers.
                    PBag.AddNewParameter("_operation_id", RequestMsg.IslemTipi);

                    var RBag = DbExecuter.ExecuteSpReader("fun_gun_sonu_ozet_rapor", PBag);
                    if (RBag.HasValue)
                    {
                        // Mapping goes to a collection first, and ToList then builds the list the
                        // response holds.
                        ResponseMsg.GunSonuOzetList =
                            MappingHelper.MapMultipleObjectToCollection<ralsarel_view_gun_sonu_rapor>(RBag.FirstTable)
                                .ToList();
                    }
                }
                ResponseMsg.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                ResponseMsg.IsTransactionSuccess = false;
            }

            return ResponseMsg;
        }
    }
}
