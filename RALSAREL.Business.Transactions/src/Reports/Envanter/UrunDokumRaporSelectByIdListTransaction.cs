/*
 * Fetches product detail rows for a list of product ids from fun_rpt_urun_dokum and returns them
 * as a list of ralsarel_view_rpt_urun_dokum in an UrunDokumRaporResponse. Mapping runs only when
 * the reader returns a value.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Raporlar.Envanter;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;


namespace RALSAREL.Business.Transactions.Reports.Envanter
{
    /// <summary>
    /// Lists product details for the given product id list, with an empty list when nothing is
    /// returned.
    /// </summary>
    public class UrunDokumRaporSelectByIdListTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {

            // A request of another type yields null, and the read of UrunIdList then throws into
            // the catch.
            var requestMessage = RequestMessage as UrunDokumRaporRequest;
            var response = new UrunDokumRaporResponse();

            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameters = new ParameterBag();
                // The whole id list is bound as one parameter; the database function decides how
                // it is matched.
                parameters.AddNewParameter("_urun_id_list", requestMessage.UrunIdList);


                var result = commandExecuter.ExecuteSpReader("fun_rpt_urun_dokum", parameters);
                
                // The mapped rows replace this empty list only when the reader returns a value.
                List<ralsarel_view_rpt_urun_dokum> list = new List<ralsarel_view_rpt_urun_dokum>();
    if (result.HasValue)
                {
                    list = MappingHelper.MapMultipleObject<ralsarel_view_rpt_urun_dokum>(result.FirstTable).ToList();
                }
                response.UrunDokumList = list;

                response.IsTransactionSuccess = true;
                // Returning inside the try means the final return is reached only after an
                // exception.
                return response;
            }
            catch (Exception)
            { response.IsTransactionSuccess = false; }
            // On this path UrunDokumList is still unset, because its assignment comes after every
            // call that can throw.
            return response;
        }

    }
}
