/*
 * Looks up ralsarel_tbl_firma rows by passing the request's FirmaAdi as _madde to
 * fun_firma_select, and maps every returned row into Firmalar.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.Objects.BusinessMessages.Common.Product;
using RALSAREL.Common.Helpers;

namespace RALSAREL.Business.Transactions.Common.Product
{
    public class FirmaSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            // A null or mismatched request makes request.FirmaAdi throw inside the try, which
            // produces a failed response.
            FirmaSelectFirmaAdiRequest request = requestMessage as FirmaSelectFirmaAdiRequest;
            var response = new FirmaSelectFirmaAdiResponse();
            var dal = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                ParameterBag prms = new ParameterBag();
                prms.AddNewParameter("_madde", request.FirmaAdi);
                var result = dal.ExecuteSpReader("fun_firma_select", prms);
                // Success is set before mapping, and the catch turns it back to false if mapping
                // throws; with no result, success stays true and Firmalar is left unset.
                response.IsTransactionSuccess = true;
                if (result.HasValue)
                    response.Firmalar = MappingHelper.MapMultipleObject<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_firma>(result.FirstTable);

            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;
                return response;
            }
            return response;
        }
    }
}
