/*
 * Fetches stock detail rows for a list of product ids from fun_rpt_stok_dokum_rapor, maps each row
 * to an UrunStokDokum and returns them in an UrunStokDokumRaporResponse. Success is set once the
 * call and mapping finish, with or without rows.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Reports.Envanter;
using RALSAREL.Common.Objects.BusinessMessages.Raporlar.Envanter;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Common.BusinessMessages.Common.Product;


namespace RALSAREL.Business.Transactions.Reports.Envanter
{
    /// <summary>
    /// Lists stock details for the given product ids; the response always carries a list, empty if
    /// nothing came back.
    /// </summary>
    public class UrunStokDokumRaporSelectByIdListTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {

            // If the request is not an UrunStokDokumRaporRequest this is null, and reading
            // UrunIdList throws inside the try, giving a failed response.
            var requestMessage = RequestMessage as UrunStokDokumRaporRequest;
            var response = new UrunStokDokumRaporResponse();

            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameters = new ParameterBag();
                parameters.AddNewParameter("_urun_id_list", requestMessage.UrunIdList);


                // The function result is read as a table set; only FirstTable is used below.
                var result = commandExecuter.ExecuteSpReader("fun_rpt_stok_dokum_rapor", parameters);
                
                // The list is built before the check so UrunStokDokumList is assigned even when
                // the reader returns no value.
                List<UrunStokDokum> list = new List<UrunStokDokum>();
                if (result.HasValue)
                {
                    list = MappingHelper.MapMultipleObject<UrunStokDokum>(result.FirstTable).ToList();
                }
                response.UrunStokDokumList = list;

                response.IsTransactionSuccess = true;
                // The early return means the trailing return only serves the exception path.
                return response;
            }
            catch (Exception)
            { response.IsTransactionSuccess = false; }
            // Reached only from the catch, so the response carries IsTransactionSuccess false and
            // no UrunStokDokumList.
            return response;
        }

    }
}
