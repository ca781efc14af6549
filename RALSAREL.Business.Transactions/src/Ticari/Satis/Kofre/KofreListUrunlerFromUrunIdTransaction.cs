/*
 * Lists the kofre records that contain a given product. The request's id is passed as "_urun_id"
 * to "fun_kofre_list_bilgi_selectbyurunid", and each returned row is mapped into
 * ralsarel_tbl_kofre_bilgi.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Ticari.Kofre;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;



namespace RALSAREL.Business.Transactions.Ticari.Satis.Kofre
{
    public class KofreListUrunlerFromUrunIdTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            ObjectSelectByIdRequest req = requestMessage as ObjectSelectByIdRequest;
            KofreListUrunlerFromBarkodResponse res = new KofreListUrunlerFromBarkodResponse();

            ICommandExecuter comExe = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag pSelect = new ParameterBag();
                pSelect.AddNewParameter("_urun_id", req.id);
                // The request id is used as the product id filter, not as a kofre id.
                ResultBag resultBag = comExe.ExecuteSpReader("fun_kofre_list_bilgi_selectbyurunid", pSelect);

                if (resultBag.HasValue)
                {
                    // Success is set only when rows come back, so an empty result leaves
                    // IsTransactionSuccess and KofreBilgi at their defaults. Exceptions are caught
                    // without logging and reported only through the flag.
                    res.IsTransactionSuccess = true;
                    res.KofreBilgi = MappingHelper.MapMultipleObject<ralsarel_tbl_kofre_bilgi>(resultBag.FirstTable);
                }
            }
            catch
            {
                res.IsTransactionSuccess = false;
            }
            return res;
        }
    }
}
