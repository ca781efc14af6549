/*
 * Lists every icsel barcode row of one product. The request id goes to
 * fun_icsel_urun_selectbyurunid as _urun_id, and each row of the first returned table is mapped to
 * ralsarel_tbl_icsel_barkod. Unlike the write transactions beside it, this one overrides no access
 * function or operation type.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Business.Transactions.Commercial.Product
{
    public class IcselUrunSelectByUrunIdTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest Request = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();

            var _item = Request.id;
            RALSAREL.Data.DBExecuter.Interfaces.ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                var @params = new RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag();
                @params.AddNewParameter("_urun_id", _item);


                var result = executer.ExecuteSpReader("fun_icsel_urun_selectbyurunid", @params);

                // When the reader returns nothing, success is still reported and SelectedAllItem
                // is left unset, so callers must treat a missing list as no rows.
                if (result.HasValue)
                    response.SelectedAllItem = RALSAREL.Common.Helpers.MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_icsel_barkod>(result.FirstTable);

                response.IsTransactionSuccess = true;
            }
            catch
            {

                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
