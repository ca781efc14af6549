/*
 * Loads a ralsarel_tbl_qr_kod record by id through fun_qr_kod_select and returns it only when its
 * stokta_mi flag is false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Common.Product
{
    public class GetUrunMiadBarkodSoldTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest request = RequestMessage as ObjectSelectByIdRequest;
            var response = new ObjectSelectByIdResponse();
            try
            {
                var dal = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

                ParameterBag prms = new ParameterBag();
                prms.AddNewParameter("_id", request.id);
                var result = dal.ExecuteSpReader("fun_qr_kod_select", prms);
                // Success is reported whether or not a row came back, so callers tell the outcomes
                // apart by SelectedByIdItem, which stays unset when nothing is found or when
                // stokta_mi is true.
                if (result.HasValue)
                {
                    // Only the first row is mapped; an empty first table makes Rows[0] throw and
                    // the catch reports failure.
                    var obj = MappingHelper.MapSingleObject<ralsarel_tbl_qr_kod>(result.FirstTable.Rows[0]);
                    if (!obj.stokta_mi)
                        response.SelectedByIdItem = obj;
                }
                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
