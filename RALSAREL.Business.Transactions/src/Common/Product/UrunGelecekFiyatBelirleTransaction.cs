/*
 * Records a future-dated price for one product through fun_mustahzar_temel_ileri_fiyat_gir,
 * sending UrunId, UrunFiyat, DepocuFiyat, FiyatTarih and kdv, and reports whether the call
 * finished.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.Objects.Enums;

namespace RALSAREL.Business.Transactions.Common.Product
{
    public class UrunGelecekFiyatBelirleTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// These overrides report this transaction's authentication function as
        /// ProductPriceOperations and its operation as Add, replacing the base values.
        /// </summary>
        public override AuthenticationFunctionType FunctionType => AuthenticationFunctionType.ProductPriceOperations;
        public override AuthenticationOperationType OperationType => AuthenticationOperationType.Add;
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A mismatched request type fails at request.UrunId inside the try and yields a failed
            // response.
            UrunFiyatIleriTarihliBelirleRequest request = RequestMessage as UrunFiyatIleriTarihliBelirleRequest;
            UrunFiyatIleriTarihliBelirleResponse response = new UrunFiyatIleriTarihliBelirleResponse();
            var dal = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                ParameterBag prms = new ParameterBag();
                prms.AddNewParameter("_urun_id", request.UrunId);
                prms.AddNewParameter("_urun_fiyat", request.UrunFiyat);
                prms.AddNewParameter("_depocu_fiyat", request.DepocuFiyat);
                prms.AddNewParameter("_fiyat_tarih", request.FiyatTarih);
                prms.AddNewParameter("_kdv", request.kdv);
                // Unlike the reader calls elsewhere, ExecuteSpNonReader is used, so nothing the
                // routine returns is inspected; success means only that the call did not throw.
                dal.ExecuteSpNonReader("fun_mustahzar_temel_ileri_fiyat_gir", prms);
                response.IsTransactionSuccess = true;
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
