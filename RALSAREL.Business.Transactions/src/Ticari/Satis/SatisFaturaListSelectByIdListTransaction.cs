/*
 * Loads a set of sale invoices and all their line items for a list of invoice ids, using two
 * stored-function calls that share one parameter bag. Both lists are created empty before the
 * queries, so a query with no value leaves an empty list rather than null. Any exception, such as
 * one from a null request, marks failure.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;
using System.Linq;
using System.Collections.Generic;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class SatisFaturaListSelectByIdListTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as SatisFaturaListSelectByIdListRequest;
            var response = new SatisFaturaListSelectByIdListResponse();
            // Pre-initialising both lists means callers always get non-null collections, even when
            // a query returns nothing or an exception is caught.
            response.FaturaKalemList = new List<ralsarel_tbl_satis_fatura_kalem>();
            response.FaturaList = new List<ralsarel_tbl_satis_fatura>();
            ICommandExecuter manager = Build.GetCommandExecuter();
            try
            {
                ParameterBag hBag = new ParameterBag();
                hBag.AddNewParameter("_id_list", request.SatisFaturaIdList);
                var data = manager.ExecuteSpReader("fun_satis_fatura_selectby_id_list", hBag);
                if (data.HasValue)
                {
                    response.FaturaList = MappingHelper.MapMultipleObject<ralsarel_tbl_satis_fatura>(data.FirstTable).ToList();
                }
                // The same bag, holding only _id_list, is reused for the line query, so both calls
                // filter on the same invoice ids.
                data = manager.ExecuteSpReader("fun_satis_fatura_kalem_selectby_fatura_id_list", hBag);
                if (data.HasValue)
                {
                    response.FaturaKalemList = MappingHelper.MapMultipleObject<ralsarel_tbl_satis_fatura_kalem>(data.FirstTable).ToList();
                }
                if (response.FaturaKalemList.Any() && response.FaturaKalemList.Any())
                {
                    response.IsTransactionSuccess = true;
                }
            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
