/*
 * Inserts a ralsarel_tbl_firma through fun_firma_insert, then writes the key the routine returns
 * onto the same object the request carried and hands that object back as InsertedItem.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Helpers;

namespace RALSAREL.Business.Transactions.Common.Product
{
    public class FirmaInsertTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectInsertRequest request = RequestMessage as ObjectInsertRequest;
            var response = new ObjectInsertResponse();
            var dal = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                // Parameters are built from the item's properties by InsertParametersBuilder; if
                // InsertItem is not a ralsarel_tbl_firma, the cast hands null to the builder.
                var prms = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder.Build<ralsarel_tbl_firma>(request.InsertItem as ralsarel_tbl_firma);
                var result = dal.ExecuteSpReader("fun_firma_insert", prms);

                // When the routine returns nothing, neither IsTransactionSuccess nor InsertedItem
                // is set here.
                if (result.HasValue)
                {
                    int ddd = 0;
                    // The first cell of the first row holds the new key, so "42" sets kod to 42
                    // and an unparsable value leaves ddd at 0; an empty first table makes Rows[0]
                    // throw and the catch reports failure.
                    int.TryParse(result.FirstTable.Rows[0][0].ToString(), out ddd);
                    ralsarel_tbl_firma kayitYapilmisOlanFirma = request.InsertItem as ralsarel_tbl_firma;
                    kayitYapilmisOlanFirma.kod = ddd;
                    response.InsertedItem = kayitYapilmisOlanFirma;
                    response.IsTransactionSuccess = true;
                }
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
