/*
 * Reads the ralsarel_tbl_ek_barkod rows that fun_ek_barkod_selectbyurunid returns for a given urun
 * id and maps the first result table into an array on SelectedByIdItem. This class overrides
 * neither FunctionType nor OperationType, so it uses whatever BaseBusinessTransaction supplies.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;

using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

using DataBaseTypes = RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Business.Transactions.Commercial.Product.Barcode
{
    public class EkBarkodSelectByUrunIdTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest RequestMetod = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse Response = new ObjectSelectByIdResponse();
            // The request's id is taken as the urun id and sent as "_urun_id". This read sits
            // outside the try, so a request of another type throws to the caller.
            int UrunId = RequestMetod.id;
            ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
            

               ParameterBag parametreler = new ParameterBag();
               parametreler.AddNewParameter("_urun_id", UrunId);
               Data.DBExecuter.DBBases.ResultBag resultbag = executer.ExecuteSpReader("fun_ek_barkod_selectbyurunid", parametreler);

               
                // Success is set only when the result bag has a value. Otherwise
                // IsTransactionSuccess keeps the response's initial value and SelectedByIdItem
                // stays unset.
                if (resultbag.HasValue)
                {
                    Response.IsTransactionSuccess = true;
                    Response.SelectedByIdItem = resultbag.FirstTable.MapMultipleObjectToArray<DataBaseTypes.ralsarel_tbl_ek_barkod>();

                }

                                
            }
            catch
            {
                Response.IsTransactionSuccess = false;
            }
            return Response;
        }
    }
}
