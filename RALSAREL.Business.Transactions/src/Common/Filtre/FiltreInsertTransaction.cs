/*
 * Stores a new user filter. The filter from the request is marked editable, its name upper-cased,
 * and the whole object serialized to XML into a ralsarel_tbl_filtre row, which fun_filtre_insert
 * writes. The id the procedure returns is put on the same filter object, which goes back as
 * InsertedItem. An exception after the executer is built, including one caused by a null request,
 * reports failure instead of propagating.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Filters;
using RALSAREL.Data;
using RALSAREL.Data.DependencyController;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DBExecuter.DBBases;
using System;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Business.Transactions.Common.Filtre
{
    public class FiltreInsertTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectInsertRequest serviceRequest = RequestMessage as ObjectInsertRequest;
            ObjectInsertResponse serviceResponse = new ObjectInsertResponse();
            ICommandExecuter commandExecuter = Build.GetCommandExecuter(true);
            try
            {
                BaseRALSARELFilter filter = serviceRequest.InsertItem as BaseRALSARELFilter;
                // This runs before the null check, so a request item that is not a BaseRALSARELFilter
                // throws here. The catch then reports failure.
                filter.IsEditable = true;
                ralsarel_tbl_filtre insertFilter = new ralsarel_tbl_filtre();
                if (filter != null)
                {
                    // ToUpper uses the current culture, so under a Turkish culture "i" becomes
                    // "İ". A null FiltreIsmi throws here and reports failure.
                    insertFilter.filtre_ismi = filter.FiltreIsmi.ToUpper();
                    insertFilter.filtre_tipi = filter.FiltreTipi;
                    insertFilter.is_editable = filter.IsEditable;
                    insertFilter.filtre_aciklama = filter.FiltreAciklama;
                    // The XML is made before the new id is known, so it holds whatever FiltreID
                    // the caller sent. FiltreSelectByFiltreTipiTransaction overwrites that value
                    // with the row id when reading back.
                    insertFilter.filtre_xml = RALSAREL.Common.Helpers.Serializer.Serialize(filter);
                }

                var paramaterBag = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder.Build(insertFilter);
                ResultBag _resultBag = commandExecuter.ExecuteSpReader("fun_filtre_insert", paramaterBag);
                serviceResponse.IsTransactionSuccess = true;
                serviceResponse.InsertedItem = filter;
                if (_resultBag.HasValue == true)
                {
                    (serviceResponse.InsertedItem as BaseRALSARELFilter).FiltreID = Convert.ToInt16(Convert.ToInt64(_resultBag.FirstTable.Rows[0][0]));
                    serviceResponse.IsTransactionSuccess = true;
                }
            }
            catch (Exception)
            {
                serviceResponse.IsTransactionSuccess = false;
            }
            return serviceResponse;
        }
    }
}
