/*
 * Lists the sales of one hasta by passing the generic request's id as _hasta_id to
 * fun_satis_liste_selectbyhastaid and returning the rows in SelectedAllItem as an array of
 * ralsarel_view_satis_liste.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class SatisSelectFiltredByHastaIdTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest iRequest = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectAllResponse iResponse = new ObjectSelectAllResponse();
            var iExecuter = Build.GetCommandExecuter(true);
            try
            {
                ParameterBag iDBPB = new ParameterBag();
                iDBPB.AddNewParameter("_hasta_id", iRequest.id);
                var iResultBag = iExecuter.ExecuteSpReader("fun_satis_liste_selectbyhastaid", iDBPB);
                // With no rows, SelectedAllItem is not assigned, so a success can come back with
                // no array at all rather than an empty one.
                if (iResultBag.HasValue)
                {
                    iResponse.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_view_satis_liste>(iResultBag.FirstTable);
                }
                iResponse.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                // Errors, including a null request when the message is not an
                // ObjectSelectByIdRequest, become IsTransactionSuccess false with nothing logged.
                iResponse.IsTransactionSuccess = false;
            }
            return iResponse;
        }
    }
}
