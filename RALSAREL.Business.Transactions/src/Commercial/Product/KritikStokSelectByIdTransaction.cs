/*
 * Reads the critical stock information of one product for the current calendar year and maps the
 * first row of the answer to a KritikStokInfo.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Product;
using System;

namespace RALSAREL.Business.Transactions.Commercial.Product
{
    public class KritikStokSelectByIdTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest Request = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse response = new ObjectSelectByIdResponse();

            var _item = Request.id;
            RALSAREL.Data.DBExecuter.Interfaces.ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                var @params = new RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag();
                @params.AddNewParameter("_urun_id", _item);
                // The year comes from the server clock at the moment of the call, so the same
                // product id can return a different row once the year changes.
                @params.AddNewParameter("_yil",     DateTime.Now.Year);

                var result = executer.ExecuteSpReader("fun_kritik_stok_select", @params);

                // Only the first row is mapped and any extra rows are ignored. An empty table
                // throws inside the try and is reported as failure. If the reader returns no value
                // at all, neither the flag nor SelectedByIdItem is set here.
                if (result.HasValue)
                {
                    response.IsTransactionSuccess = true;
                    response.SelectedByIdItem = RALSAREL.Common.Helpers.MappingHelper.MapSingleObject<KritikStokInfo>(result.FirstTable.Rows[0]);
                }
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
